// Stand-in for FFImageLoading.Svg.Forms' SvgCachedImage: a plain Xamarin.Forms Image, as no
// renderer draws SVG here.
using Xamarin.Forms;

namespace FFImageLoading.Svg.Forms
{
    public class SvgCachedImage : Image
    {
    }
}
