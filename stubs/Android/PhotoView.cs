// Stand-in for PhotoView (the zoomable ImageView binding, namespace ImageViews.Photo), which is not served here:
// the view and its tap event. Nothing is drawn, so a tap is made with PerformViewTap.
using System;
using Android.Content;

namespace ImageViews.Photo
{
    public class ViewTapEventArgs : EventArgs
    {
        public ViewTapEventArgs(float x, float y)
        {
            X = x;
            Y = y;
        }

        public float X { get; }
        public float Y { get; }
    }

    public class PhotoView : Android.Widget.ImageView
    {
        public PhotoView(Context context) : base(context) { }

        public event EventHandler<ViewTapEventArgs> ViewTap;

        /// <summary>A tap at (x, y) in the view, as the user makes it.</summary>
        public void PerformViewTap(float x, float y) => ViewTap?.Invoke(this, new ViewTapEventArgs(x, y));
    }
}
