/*
 * Routing effect that resolves to whichever platform effect is registered under the passed name.
 */
using Xamarin.Forms;

namespace Calrilio.Membership.Effects
{
    public class EntryLineColorEffect : RoutingEffect
    {
        public EntryLineColorEffect() : base("eShopOnContainers.EntryLineColorEffect")
        {
        }
    }
}
