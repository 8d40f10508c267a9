/*
 * Carries event-search criteria and turns them into query-string text. ToQueryString adds one
 * piece per field through small helpers, and each helper returns either "&name=value" or an empty
 * string. The result therefore starts with '&' and has no leading '?'. Both dates are always
 * written, because a non-nullable DateTime converted to DateTime? is never null.
 */
using Calrilio.Membership.Helpers;
using System;
using System.Collections.Generic;
using System.Text;

namespace Calrilio.Membership.Models
{
    public class EventFilterRequest
    {
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public string Country { get; set; }
        public string Region { get; set; }
        public string ZipCode { get; set; }
        public string Proximity { get; set; }
        public string LocalChapter { get; set; }
        public string ExamIndex { get; set; }

        /// <summary>
        /// Parameter order is fixed: startDate, endDate, country, region, zipCode, proximity,
        /// localChapters and examIndex. The text fields are skipped when they are blank.
        /// </summary>
        public string ToQueryString()
        {

            var queryStringBuilder = new StringBuilder();
            queryStringBuilder.Append(AppendDate("&startDate=", StartDate));
            queryStringBuilder.Append(AppendDate("&endDate=", EndDate));
            queryStringBuilder.Append(AppendString("&country=", Country));
            queryStringBuilder.Append(AppendString("&region=", Region));
            queryStringBuilder.Append(AppendString("&zipCode=", ZipCode));
            queryStringBuilder.Append(AppendString("&proximity=", Proximity));
            queryStringBuilder.Append(AppendString("&localChapters=", LocalChapter));
            queryStringBuilder.Append(AppendString("&examIndex=", ExamIndex));
            return queryStringBuilder.ToString();
        }

        private string AppendDate(string parameter, DateTime? date)
        {
            var appendDate = string.Empty;
            if (date != null)
            {
                // Month and day carry no leading zeros, so month 3 and day 5 give "3/5/" followed
                // by the year. The slashes are not escaped.
                appendDate = $"{parameter}{date.Value.Month}/{date.Value.Day}/{date.Value.Year}";
            }
            return appendDate;
        }

        /// <summary>
        /// A null or empty list yields an empty string. Otherwise the items are joined by
        /// StringHelper.ListToCsv after the parameter name.
        /// </summary>
        private string AppendList(string parameter, List<string> list)
        {
            var appendString = string.Empty;
            if (list != null && list.Count > 0)
            {
                appendString = $"{parameter}{StringHelper.ListToCsv(list)}";
            }

            return appendString;
        }

        private string AppendString(string parameter, string value)
        {
            // Null, empty or whitespace-only values drop the whole parameter, not just its value.
            if (string.IsNullOrWhiteSpace(value))
            {
                return "";
            }
            // The value is URL-encoded, so a space, '&', '+' or '=' in a place name stays in it.
            return $"{parameter}{Uri.EscapeDataString(value)}";
        }
    }
}
