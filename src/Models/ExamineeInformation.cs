/*
 * Data holder for one examinee on a scheduled event. It holds voucher and schedule GUIDs, name, a
 * numeric customer id and a separate Customer GUID, credential and status. It also holds
 * expiration, an ADA flag with notes, and contact fields.
 */
using System;

namespace Calrilio.Membership.Models
{
    public class ExamineeInformation
    {
        public Guid EventVoucher { get; set; }
        public Guid EventSchedule { get; set; }
        public string Name { get; set; }
        public int CustomerID { get; set; }
        public string Credential { get; set; }
        public string Status { get; set; }
        public Guid Customer { get; set; }
        /// <summary>
        /// Unlike ExamVoucher.Expiration, this value is non-nullable, so an unset value reads as
        /// DateTime.MinValue.
        /// </summary>
        public DateTime Expiration { get; set; }
        public bool IsADA { get; set; }
        public string ADANotes { get; set; }
        public string Home { get; set; }
        public string Office { get; set; }
        public string Code { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
    }
}
