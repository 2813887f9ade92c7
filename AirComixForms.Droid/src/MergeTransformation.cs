/*
 * An FFImageLoading transformation that puts a second page file, Next, to the right of the loaded
 * bitmap using ImageHelper.CombineImage2. It loads that file synchronously inside Transform at the
 * screen width as height, without caching it. Its Key contains the path, so each page pair is
 * cached separately. If the second load fails, the source bitmap is returned as it is.
 */
using System;
using Android.Graphics;
using FFImageLoading;
using FFImageLoading.Cache;
using FFImageLoading.Drawables;
using FFImageLoading.Transformations;
using FFImageLoading.Work;

namespace AirComixForms.Droid
{

    [FFImageLoading.Preserve(AllMembers = true)]
    public class MergeTransformation : TransformationBase
    {
        /// <summary>
        /// A path is required, so parameterless construction always throws.
        /// </summary>
        public MergeTransformation()
        {
            throw new Exception("no path in merge transofrmation");
        }
        public MergeTransformation(string next)
        {
            this.Next = next;
        }
        public string Next { get; set; }
        public override string Key
        {
            get
            {
                return string.Format("MergeTransformation,path={0}", Next);
            }
        }
        protected override Bitmap Transform(Bitmap sourceBitmap, string path, ImageSource source, bool isPlaceholder, string key)
        {
            // Downsampling to the screen width as height matches how AirComixViewRenderer decodes
            // the first page, and CacheType.None keeps this intermediate out of the cache.
            var task = ImageService.Instance.LoadFile(Next).FadeAnimation(false)
                .DownSample(height: (int)ImageHelper.ScreenWidth)
                .WithCache(CacheType.None).AsBitmapDrawableAsync();

            try
            {
                // Blocks the transformation until the second page has loaded; a failure surfaces
                // as AggregateException and leaves the source untouched.
                task.Wait();
            }
            catch (AggregateException) { return sourceBitmap; }
            var drawable = task.Result;

            // The cast expects the loaded drawable to be a BitmapDrawable.
            var img = ((Android.Graphics.Drawables.BitmapDrawable)drawable).Bitmap;
            var newImage = ImageHelper.CombineImage2(sourceBitmap, img);
            // Marks the drawable as no longer displayed only after its pixels have been drawn into
            // the combined bitmap.
            drawable?.SetNoLongerDisplayed();

            if (newImage == null)
            {
                newImage = sourceBitmap;
            }
            return newImage;
        }
    }
}
