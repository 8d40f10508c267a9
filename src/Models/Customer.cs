/*
 * Plain data holder for a customer: numeric id, GUID, full name, email and username.
 */
using System;

namespace Calrilio.Membership.Models
{
	public class Customer
	{
		public int CustomerId { get; set; }
		public Guid CustomerGuid { get; set; }
		public string FullName { get; set; }
		public string Email { get; set; }
		public string Username { get; set; }
	}
}
