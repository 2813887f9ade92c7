/*
 * Displays an AirComixView page in a native PhotoView. OnElementChanged creates or reuses the
 * view, hooks its tap event and binds the element's PageBinding, and OnElementPropertyChanged
 * binds it again whenever that binding changes later. BindPage turns the binding into a single
 * FFImageLoading request for Path1. The page size decides whether that request crops a half,
 * merges in Path2, or only bounds the decode, and an optional trim is added last. The photoView
 * field is shared by these methods and stays null until OnElementChanged has run with a new
 * element, so earlier property changes are ignored. Taps go to the element's TappedCommand as a
 * Xamarin.Forms Point.
 */
using System.Windows.Input;
using Android.Content;
using Android.Widget;
using AirComixPCL;
using FFImageLoading;
using FFImageLoading.Transformations;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using App = Xamarin.Forms.Application;
using ImageView = Android.Widget.ImageView;
using Point = Xamarin.Forms.Point;
using Size = Xamarin.Forms.Size;

namespace AirComixForms.Droid
{
    public class AirComixViewRenderer : ViewRenderer<AirComixView, ImageViews.Photo.PhotoView>
    {
        /// <summary>
        /// The same object handed to SetNativeControl, so it equals Control once created; null
        /// until the first OnElementChanged with a new element.
        /// </summary>
        ImageViews.Photo.PhotoView photoView;
        /// <summary>
        /// One instance of each transformation is reused for every binding; FFImageLoading tells
        /// them apart by Key, and the parameterless PartsTransformation cuts the left half.
        /// </summary>
        PartsTransformation leftParts = new PartsTransformation();
        PartsTransformation rightParts = new PartsTransformation(FFImageLoading.Transformations.CornerTransformType.RightCut);
        TrimTransformation autoTrim = new TrimTransformation();

        public AirComixViewRenderer(Android.Content.Context context) : base(context)
        {
        }


        protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            // Property changes can arrive before the native view exists; binding then would
            // dereference a null photoView.
            if (Element == null || Control == null || photoView == null) return;
            if(e.PropertyName == AirComixView.PageBindingProperty.PropertyName)
            {
                BindPage(this.Element.PageBinding);
            }
        }

        /// <summary>
        /// Builds and starts one load per call. A null target shows the body colour with no image
        /// instead of leaving the previous page visible.
        /// </summary>
        void BindPage(AirComixPagerBinding target)
        {
            if(target == null)
            {
                photoView.SetBackgroundResource(Resource.Color.body_color);
                photoView.SetImageResource(Android.Resource.Color.Transparent);
                return;
            }

            // Resource id 0 removes the background, so the body colour set for an empty page does
            // not show around the image.
            photoView.SetBackgroundResource(0);
            int width = 0;
            int height = 0;
            // Only the auto-trim suffix is added to the binding's key, so trimmed and untrimmed
            // loads of the same page get separate cache entries.
            string cacheKey = target.CacheKey;
            var task = FFImageLoading.ImageService.Instance.LoadFile(target.Path1).FadeAnimation(false);
            if (target.Size == AirComixPageSize.Half)
            {
                // A half aligned right is the spread's left page (its fold on the right), the half
                // the bookmark thumbnail of a left-to-right first half shows.
                if (target.Anchor == AirComixPageAnchor.Right)
                {
                    task.Transform(leftParts);
                }
                else
                {
                    task.Transform(rightParts);
                }
                // The source is decoded at up to twice the screen width so each half keeps about
                // one screen width, e.g. 1080 px screen → 2160 px decode → 1080 px half before
                // PartsTransformation fits it to the portrait screen.
                width = (int)(ImageHelper.ScreenWidth * 2);
            }
            else if(target.Size == AirComixPageSize.Two)
            {
                // The first page is decoded to the screen width as height, matching the height
                // MergeTransformation uses for Path2, so both halves enter CombineImage2 at the
                // same scale.
                task.Transform(new MergeTransformation(target.Path2));
                height = (int)ImageHelper.ScreenWidth;

            } else if(target.Size == AirComixPageSize.WebToon)
            {
                // WebToon pages are bounded by ScreenWidthDIP, the short screen side divided by
                // the display density, not by the pixel width used elsewhere.
                width = (int)ImageHelper.ScreenWidthDIP;
            }
            else if (target.Width > target.Height)
            {
                width = (int)ImageHelper.ScreenHeight;
            }
            else
            {
                height = (int)ImageHelper.ScreenHeight;
            }

            // Trimming is appended after the crop or merge, so it works on the final page image.
            if (AirComixOption.UseAutoTrim)
            {
                cacheKey += "[AT]";
                task.Transform(autoTrim);
            }

            // Into starts the load. The downsample bounds apply to decoding Path1, and the
            // transformations then run on that decoded bitmap.
            task
                .DownSample(width, height)
                .CacheKey(cacheKey)
                .Into(photoView);
        }

        /// <summary>
        /// The old element's tap handler is removed before the new one is attached, so a reused
        /// view fires the command once per tap. The first page is bound here because no
        /// PropertyChanged is raised for the initial PageBinding.
        /// </summary>
        protected override void OnElementChanged(ElementChangedEventArgs<AirComixView> e)
        {

            base.OnElementChanged(e);

            if (e.OldElement != null)
            {
                photoView.ViewTap -= PhotoView_ViewTap;
                photoView.SetBackgroundResource(0);
                photoView.SetImageResource(0);
            }
            if (e.NewElement != null)
            {
                if (Control == null)
                {
                    photoView = new ImageViews.Photo.PhotoView(this.Context);
                    photoView.ViewTap += PhotoView_ViewTap;
                    SetNativeControl(photoView);
                }
                else
                {
                    // Removing before adding keeps exactly one subscription when the native view
                    // is reused.
                    photoView.ViewTap -= PhotoView_ViewTap;
                    photoView.ViewTap += PhotoView_ViewTap;
                }
                if (AirComixOption.Fullscreen)
                {
                    // FitXy stretches the image to fill the view on both axes, ignoring its aspect
                    // ratio.
                    photoView.SetScaleType(ImageView.ScaleType.FitXy);
                }
                BindPage(e.NewElement.PageBinding);
            }
        }

        /// <summary>
        /// Converts a point from fromView's coordinates to toView's by adding the difference of
        /// their screen origins, e.g. fromView at (100,200), toView at (0,50), point (10,10) →
        /// (110,160).
        /// </summary>
        static Point ConvertPoint(Point fromPoint, Android.Views.View fromView, Android.Views.View toView)
        {
            int[] fl = new int[2];
            fromView.GetLocationOnScreen(fl);
            int[] tl = new int[2];
            toView.GetLocationOnScreen(tl);
            return new Point(
                fl[0] - tl[0] + fromPoint.X,
                fl[1] - tl[1] + fromPoint.Y);
        }

        /// <summary>
        /// Only taps raised by a PhotoView reach the command; the tap coordinates are passed on
        /// unchanged, and nothing happens when no TappedCommand is set.
        /// </summary>
        private void PhotoView_ViewTap(object sender, ImageViews.Photo.ViewTapEventArgs e)
        {
            if(sender is ImageViews.Photo.PhotoView layout)
            {
                ICommand command = Element.TappedCommand;
                if (command == null) return;
                var point = new Point(e.X, e.Y);
                command.Execute(point);
            }
        }
    }
}
