/*
 * An FFImageLoading transformation that shrinks the bitmap with ImageHelper.DownFit to fit the
 * portrait screen, or the landscape screen for wide images, under a fixed cache Key.
 */
using Android.Graphics;
using FFImageLoading.Transformations;

namespace AirComixForms.Droid
{
    [FFImageLoading.Preserve(AllMembers = true)]
    public class FitTransformation : TransformationBase
    {
        public FitTransformation()
        {
        }

        public override string Key => "FitTransformation";

        protected override Bitmap Transform(Bitmap sourceBitmap, string path, FFImageLoading.Work.ImageSource source, bool isPlaceholder, string key)
        {
            return ImageHelper.DownFit(sourceBitmap);
        }
    }
}
