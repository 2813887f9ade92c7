// Stand-in for the Android side of FFImageLoading (Xamarin.FFImageLoading), which is not served here: loading an
// image file through ImageService, with down-sampling, transformations and a small memory cache, into an ImageView
// or a BitmapDrawable. The portable types (CacheType, ImageSource, CornerTransformType) are in stubs/Portable.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.Graphics;
using Android.Widget;
using FFImageLoading.Cache;
using FFImageLoading.Drawables;
using FFImageLoading.Transformations;

namespace FFImageLoading
{
    public class ImageService
    {
        public static ImageService Instance { get; } = new ImageService();

        public Work.TaskParameter LoadFile(string filepath) => new Work.TaskParameter(filepath);
    }
}

namespace FFImageLoading.Work
{
    public class TaskParameter
    {
        /// <summary>
        /// The memory cache is capped at a fixed ten bitmaps, removed oldest first. It is shared by
        /// every TaskParameter, keyed by cache key or path, down-sample size and transformation
        /// keys.
        /// </summary>
        const int CacheSize = 10;
        static readonly ConcurrentDictionary<string, Bitmap> cache = new ConcurrentDictionary<string, Bitmap>();
        static readonly ConcurrentQueue<string> cacheOrder = new ConcurrentQueue<string>();

        readonly string path;
        readonly List<TransformationBase> transformations = new List<TransformationBase>();
        int downSampleWidth, downSampleHeight;
        string customCacheKey;
        CacheType cacheType = CacheType.All;

        internal TaskParameter(string path) { this.path = path; }

        /// <summary>
        /// The fade is ignored and images appear at once, whereas FFImageLoading fades an image
        /// into its view when this is enabled.
        /// </summary>
        public TaskParameter FadeAnimation(bool enabled) => this;
        public TaskParameter Transform(TransformationBase transformation) { transformations.Add(transformation); return this; }
        public TaskParameter CacheKey(string key) { customCacheKey = key; return this; }
        public TaskParameter WithCache(CacheType cacheType) { this.cacheType = cacheType; return this; }

        /// <summary>Scales the image to this width, or height (0 = follow the other), keeping the aspect ratio; never enlarges.</summary>
        public TaskParameter DownSample(int width = 0, int height = 0)
        {
            downSampleWidth = width;
            downSampleHeight = height;
            return this;
        }

        string Key => string.Join(";", new[] { customCacheKey ?? path, $"{downSampleWidth}x{downSampleHeight}" }.Concat(transformations.Select(t => t.Key)));
        /// <summary>
        /// Any cache type other than None uses only this memory cache; nothing is written to disk,
        /// unlike FFImageLoading's disk cache.
        /// </summary>
        internal bool Cached => cacheType != CacheType.None;

        internal Bitmap Load()
        {
            if (Cached && cache.TryGetValue(Key, out var hit) && !hit.IsRecycled)
                return hit;
            var options = new BitmapFactory.Options { InJustDecodeBounds = true };
            BitmapFactory.DecodeFile(path, options);
            if (options.OutWidth <= 0)
                throw new FileNotFoundException("Can't decode the image file", path);
            var width = options.OutWidth;
            double scale = Math.Min(1, downSampleWidth > 0 ? (double)downSampleWidth / width
                : downSampleHeight > 0 ? (double)downSampleHeight / options.OutHeight : 1);
            // Decodes at the largest power-of-two reduction that stays at or above the wanted size, then scales exactly.
            options.InJustDecodeBounds = false;
            options.InSampleSize = 1;
            while (scale * options.InSampleSize * 2 <= 1)
                options.InSampleSize *= 2;
            var bitmap = BitmapFactory.DecodeFile(path, options);
            if (scale < 1)
            {
                var m = new Matrix();
                var factor = (float)(width * scale / bitmap.Width);
                m.SetScale(factor, factor);
                var scaled = Bitmap.CreateBitmap(bitmap, 0, 0, bitmap.Width, bitmap.Height, m, true);
                bitmap.Recycle();
                bitmap = scaled;
            }
            foreach (var transformation in transformations)
            {
                var result = transformation.Apply(bitmap, path, Key) ?? throw new InvalidOperationException($"{transformation.Key} gave no bitmap");
                if (result != bitmap)
                    bitmap.Recycle();
                bitmap = result;
            }
            if (Cached && cache.TryAdd(Key, bitmap))
            {
                cacheOrder.Enqueue(Key);
                while (cacheOrder.Count > CacheSize && cacheOrder.TryDequeue(out var old))
                    cache.TryRemove(old, out _);
            }
            return bitmap;
        }
    }
}

namespace FFImageLoading
{
    using FFImageLoading.Work;

    public static class TaskParameterExtensions
    {
        public static Task<SelfDisposingBitmapDrawable> AsBitmapDrawableAsync(this TaskParameter parameters)
            => Task.Run(() => new SelfDisposingBitmapDrawable(parameters.Load(), parameters.Cached));

        /// <summary>Loads in the background, then shows the image in the view; a failure is written to standard error.</summary>
        public static Task Into(this TaskParameter parameters, ImageView imageView)
            => parameters.AsBitmapDrawableAsync().ContinueWith(t =>
            {
                if (t.IsFaulted)
                    Console.Error.WriteLine($"[image] {t.Exception.InnerException.Message}");
                else
                    imageView.SetImageDrawable(t.Result);
            });
    }
}

namespace FFImageLoading.Drawables
{
    public class SelfDisposingBitmapDrawable : Android.Graphics.Drawables.BitmapDrawable
    {
        readonly bool cached;

        internal SelfDisposingBitmapDrawable(Bitmap bitmap, bool cached) : base(bitmap) { this.cached = cached; }

        /// <summary>A bitmap that is not kept in the cache is freed once nothing shows it.</summary>
        public void SetNoLongerDisplayed()
        {
            if (!cached)
                Bitmap.Recycle();
        }
    }
}

namespace FFImageLoading.Transformations
{
    public abstract class TransformationBase
    {
        public abstract string Key { get; }

        protected abstract Bitmap Transform(Bitmap sourceBitmap, string path, Work.ImageSource source, bool isPlaceholder, string key);

        internal Bitmap Apply(Bitmap bitmap, string path, string key) => Transform(bitmap, path, Work.ImageSource.Filepath, false, key);
    }
}
