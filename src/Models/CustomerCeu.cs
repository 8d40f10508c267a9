/*
 * Groups a customer's certification renewal details, CEU tracker entries and a CEUs summary. It
 * also holds optional extension and due dates, a header, a count and a required amount.
 */
using System;
using System.Collections.Generic;

namespace Calrilio.Membership.Models
{
    public class CustomerCeu
    {
        public List<CertificationRenewalDetailsByCustomer> CertificationRenewalDetailsByCustomer { get; set; }
        public List<CEUTracker> CEUTrackers { get; set; }
        public CEUs CEUs { get; set; }
        /// <summary>
        /// Both dates are nullable and stay null when absent.
        /// </summary>
        public DateTime? ExtensionDate { get; set; }
        public DateTime? Due { get; set; }
        public string CoreHeader { get; set; }

        public int CertificationCount { get; set; }
        public decimal UniqueRequired { get; set; }
    }
}
