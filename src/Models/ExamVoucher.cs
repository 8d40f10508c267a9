/*
 * Describes an exam voucher: credential, customer id as a string, event type, voucher GUID,
 * optional expiration and quantity.
 */
using System;

namespace Calrilio.Membership.Models
{
    public class ExamVoucher
    {
        public string Credential { get; set; }
        public string CustomerID { get; set; }
        public string EventType { get; set; }
        public Guid EventVoucher { get; set; }
        public DateTime? Expiration { get; set; }
        public int Quantity { get; set; }
    }
}
