/*
 * An empty model class with no members, so it carries no data.
 */
namespace Calrilio.Membership.Models
{
    public class CertificationRenewalDetailsByCustomer
    {
    }
}
