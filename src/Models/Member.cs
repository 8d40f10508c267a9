/*
 * Holds the profile that MemberService reads from the backend's JSON at sign-in and by id;
 * MembershipExpirationDate is nullable, so it may be missing.
 */
using System;

namespace Calrilio.Membership.Models
{
    /// <summary>
    /// The signed-in member's profile.
    /// </summary>
    public class Member
    {
        public int Id { get; set; }
        public Guid CustomerGuid { get; set; }
        public string Username { get; set; }
        public string Email { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public DateTime? MembershipExpirationDate { get; set; }
    }
}
