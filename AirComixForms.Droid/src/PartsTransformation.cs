/*
 * An FFImageLoading transformation that keeps one half of a bitmap through LeftPart2 or
 * RightPart2, which also shrinks that half to fit the portrait screen. The parameterless
 * constructor cuts the left half. The Key includes the cut type, so left and right crops of the
 * same file are cached separately.
 */
using Android.Graphics;
using FFImageLoading.Transformations;

namespace AirComixForms.Droid
{
    [FFImageLoading.Preserve(AllMembers = true)]
    public class PartsTransformation : TransformationBase
    {
        public PartsTransformation() : this(CornerTransformType.LeftCut)
        {

        }
        public PartsTransformation(CornerTransformType cornersTransformType)
        {
            this.CornersTransformType = cornersTransformType;
        }

        public CornerTransformType CornersTransformType { get; set; }
        public override string Key
        {
            get
            {
                return string.Format("PartsTransformation,cornersTransformType={0}", CornersTransformType);
            }
        }

        /// <summary>
        /// Only LeftCut selects the left half; RightCut and every other CornerTransformType value
        /// take the right half.
        /// </summary>
        protected override Bitmap Transform(Bitmap sourceBitmap, string path, FFImageLoading.Work.ImageSource source, bool isPlaceholder, string key)
        {
            if (CornersTransformType == CornerTransformType.LeftCut)
            {
                return sourceBitmap.LeftPart2();
            }
            else
            {
                return sourceBitmap.RightPart2();
            }
        }
    }
}
