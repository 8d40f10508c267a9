/*
 * Button subclass with an empty constructor and no added members.
 */
using Xamarin.Forms;

namespace Calrilio.Membership.CustomRenderer
{
    public class CustomButton : Button
    {
        public CustomButton()
        {
        }
    }
}
