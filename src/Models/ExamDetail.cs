/*
 * Data holder for one scheduled exam and a customer's place in it. It carries the exam name and
 * type, full location and directions, and the start, finish, purchase and arrival times. It also
 * holds status and result, proctor details, and voucher and schedule GUIDs. Seat capacity and the
 * scheduled count, units, and ADA, chapter-officer and local-chapter flags complete it. The times
 * and Percentage are nullable, so a reader must handle missing values.
 */
using System;

namespace Calrilio.Membership.Models
{
    public class ExamDetail
    {
        public string ExamName { get; set; }
        public string EventType { get; set; }
        public int CustomerID { get; set; }
        public string City { get; set; }
        public string RegionName { get; set; }
        public string RegionCode { get; set; }
        public string AdditionalName { get; set; }
        public string Street { get; set; }
        public string PostalCode { get; set; }
        public string CountryCode { get; set; }
        public string CountryName { get; set; }
        public string Title { get; set; }
        public string Directions { get; set; }
        public DateTime? Start { get; set; }
        public DateTime? Finish { get; set; }
        public DateTime? DatePurchased { get; set; }
        public string Status { get; set; }
        public bool Pass { get; set; }
        /// <summary>
        /// Null means no percentage is recorded, which is distinct from a score of zero.
        /// </summary>
        public int? Percentage { get; set; }
        public string Proctor1 { get; set; }
        public string Proctor2 { get; set; }
        public string Proctor2Phone { get; set; }
        public Guid EventVoucher { get; set; }
        public Guid EventSchedule { get; set; }
        public string ExamCode { get; set; }
        public int Capacity { get; set; }
        public int Scheduled { get; set; }
        public decimal Units { get; set; }
        public DateTime? ArrivalTime { get; set; }
        public bool IsADA { get; set; }
        public bool IsUserChapterOfficer { get; set; }
        public bool IsLocalChapterEvent { get; set; }
    }
}
