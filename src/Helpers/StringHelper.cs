using System.Collections.Generic;

namespace Calrilio.Membership.Helpers
{
    public static class StringHelper
    {
        /// <summary>
        /// Joins the items with commas, e.g. "a", "b" gives "a,b".
        /// </summary>
        public static string ListToCsv(List<string> list)
        {
            return string.Join(",", list);
        }
    }
}
