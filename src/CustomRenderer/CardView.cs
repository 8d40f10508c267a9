/*
 * Frame subclass with a bindable Elevation value of type float, stored through ElevationProperty.
 */
using Xamarin.Forms;

namespace Calrilio.Membership.CustomRenderer
{
    public class CardView : Frame
    {
        public CardView()
        {
        }
        public float Elevation
        {
            get { return (float)GetValue(ElevationProperty); }
            set { SetValue(ElevationProperty, value); }
        }
        /// <summary>
        /// Defaults to 4 and binds one way, from source to this view.
        /// </summary>
        public static BindableProperty ElevationProperty = BindableProperty.Create("Elevation",
            typeof(float), typeof(CardView), 4f, BindingMode.OneWay);
    }
}
