// Stand-in for Android.Graphics, Android.Graphics.Drawables and Android.Media (ThumbnailUtils, ExifInterface) of
// Mono.Android, as the head calls them.
// Why: Android can't run on these machines. Decoding (with inSampleSize), cropping, scaling, drawing and PNG/JPEG
// encoding are done by SkiaSharp, so image sizes and thumbnails are real.
using System;
using System.IO;
using System.Threading.Tasks;
using SkiaSharp;

namespace Android.Graphics
{
    public readonly struct Color
    {
        public Color(int r, int g, int b, int a)
        {
            R = (byte)r;
            G = (byte)g;
            B = (byte)b;
            A = (byte)a;
        }

        public byte R { get; }
        public byte G { get; }
        public byte B { get; }
        public byte A { get; }

        public static Color White => new Color(255, 255, 255, 255);
        public static Color Rgb(int red, int green, int blue) => new Color(red, green, blue, 255);
        public override string ToString() => $"#{A:X2}{R:X2}{G:X2}{B:X2}";
    }

    public enum TypefaceStyle { Bold = 1 }

    public class Typeface : Java.Lang.Object
    {
        Typeface() { }
        /// <summary>
        /// The family and style are ignored in this stub and every call gives a new, empty
        /// Typeface, whereas Android returns a typeface of the given family in the given style.
        /// </summary>
        public static Typeface Create(Typeface family, TypefaceStyle style) => new Typeface();
    }

    [Flags]
    public enum PaintFlags { FilterBitmap = 2 }

    public class Paint : Java.Lang.Object
    {
        public Paint(PaintFlags flags) { Flags = flags; }
        public PaintFlags Flags { get; }
        internal SKSamplingOptions Sampling => (Flags & PaintFlags.FilterBitmap) != 0 ? new SKSamplingOptions(SKFilterMode.Linear) : SKSamplingOptions.Default;
    }

    public class Rect : Java.Lang.Object { }

    public class RectF : Java.Lang.Object
    {
        public RectF(float left, float top, float right, float bottom) { Sk = new SKRect(left, top, right, bottom); }
        internal SKRect Sk { get; }
    }

    /// <summary>A scale; the only transform the head makes.</summary>
    public class Matrix : Java.Lang.Object
    {
        internal float ScaleX { get; private set; } = 1;
        internal float ScaleY { get; private set; } = 1;

        public void SetScale(float sx, float sy)
        {
            ScaleX = sx;
            ScaleY = sy;
        }
    }

    public class Bitmap : Java.Lang.Object
    {
        internal Bitmap(SKBitmap bitmap) { Sk = bitmap; }

        internal SKBitmap Sk { get; private set; }
        /// <summary>
        /// After Recycle, Sk is null, so Width and Height throw here; Android's getWidth and
        /// getHeight still return the size of a recycled bitmap.
        /// </summary>
        public int Width => Sk.Width;
        public int Height => Sk.Height;
        public bool IsRecycled => Sk == null;

        public sealed class Config
        {
            public static readonly Config Argb8888 = new Config();
        }

        public sealed class CompressFormat
        {
            public static readonly CompressFormat Png = new CompressFormat(SKEncodedImageFormat.Png);

            CompressFormat(SKEncodedImageFormat format) { Format = format; }
            internal SKEncodedImageFormat Format { get; }
        }

        /// <summary>
        /// The config argument is ignored: the pixels always use SkiaSharp's platform colour type
        /// with premultiplied alpha, whereas Android allocates in the given config.
        /// </summary>
        public static Bitmap CreateBitmap(int width, int height, Config config)
            => new Bitmap(new SKBitmap(new SKImageInfo(width, height, SKImageInfo.PlatformColorType, SKAlphaType.Premul)));

        public static Bitmap CreateBitmap(Bitmap source, int x, int y, int width, int height)
            => CreateBitmap(source, x, y, width, height, null, false);

        /// <summary>The area (x, y, width, height) of source, scaled by m (rounded as Android rounds the mapped rectangle).</summary>
        public static Bitmap CreateBitmap(Bitmap source, int x, int y, int width, int height, Matrix m, bool filter)
        {
            if (x < 0 || y < 0 || width <= 0 || height <= 0 || x + width > source.Width || y + height > source.Height)
                throw new ArgumentException("x + width must be <= bitmap.width() and y + height must be <= bitmap.height()");
            var result = CreateBitmap((int)Math.Round(width * (m?.ScaleX ?? 1)), (int)Math.Round(height * (m?.ScaleY ?? 1)), Config.Argb8888);
            using (var canvas = new SKCanvas(result.Sk))
            using (var image = SKImage.FromBitmap(source.Sk))
            {
                var sampling = filter ? new SKSamplingOptions(SKFilterMode.Linear) : SKSamplingOptions.Default;
                canvas.DrawImage(image, SKRect.Create(x, y, width, height), SKRect.Create(result.Width, result.Height), sampling, null);
            }
            return result;
        }

        public void Recycle()
        {
            Sk?.Dispose();
            Sk = null;
        }

        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            using (var data = Sk.Encode(format.Format, quality))
            {
                if (data == null)
                    return false;
                data.SaveTo(stream);
                return true;
            }
        }

        public Task<bool> CompressAsync(CompressFormat format, int quality, Stream stream) => Task.Run(() => Compress(format, quality, stream));
    }

    public class Canvas : Java.Lang.Object
    {
        readonly SKCanvas canvas;

        public Canvas(Bitmap bitmap) { canvas = new SKCanvas(bitmap.Sk); }

        /// <summary>Draws the whole bitmap (src is always null here) scaled into dst.</summary>
        public void DrawBitmap(Bitmap bitmap, Rect src, RectF dst, Paint paint)
        {
            // A non-null src is ignored and the whole bitmap is always drawn, whereas Android's
            // drawBitmap draws only the src part of the bitmap into dst.
            using (var image = SKImage.FromBitmap(bitmap.Sk))
                canvas.DrawImage(image, SKRect.Create(bitmap.Width, bitmap.Height), dst.Sk, paint?.Sampling ?? SKSamplingOptions.Default, null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                canvas.Dispose();
            base.Dispose(disposing);
        }
    }

    public static class BitmapFactory
    {
        public class Options : Java.Lang.Object
        {
            public bool InJustDecodeBounds { get; set; }
            public bool InScaled { set { } }
            /// <summary>
            /// InScaled and InPreferredConfig drop what is set on them, so decoding always uses the
            /// platform colour type, whereas Android decodes to the preferred config.
            /// </summary>
            public Bitmap.Config InPreferredConfig { set { } }
            public int InSampleSize { get; set; }
            public int OutWidth { get; set; }
            public int OutHeight { get; set; }
        }

        /// <summary>
        /// Decodes the file, each side divided by InSampleSize; OutWidth/OutHeight get the result's size (-1 when the
        /// file can't be decoded). With InJustDecodeBounds only the size is read, and null returned.
        /// </summary>
        public static Bitmap DecodeFile(string pathName, Options opts)
        {
            using (var codec = File.Exists(pathName) ? SKCodec.Create(pathName) : null)
            {
                // The sample size is used as given, whereas Android rounds InSampleSize down to a
                // power of two, so a value such as 3 gives other sizes here than on a device.
                var sample = Math.Max(1, opts?.InSampleSize ?? 1);
                var width = codec == null ? -1 : Math.Max(1, codec.Info.Width / sample);
                var height = codec == null ? -1 : Math.Max(1, codec.Info.Height / sample);
                if (opts != null)
                {
                    opts.OutWidth = width;
                    opts.OutHeight = height;
                }
                if (codec == null || opts?.InJustDecodeBounds == true)
                    return null;
                var decoded = SKBitmap.Decode(codec, codec.Info.WithColorType(SKImageInfo.PlatformColorType).WithAlphaType(SKAlphaType.Premul));
                if (decoded == null)
                    return null;
                var bitmap = new Bitmap(decoded);
                if (sample == 1)
                    return bitmap;
                var scaled = Bitmap.CreateBitmap(width, height, Bitmap.Config.Argb8888);
                using (var canvas = new Canvas(scaled))
                    canvas.DrawBitmap(bitmap, null, new RectF(0, 0, width, height), new Paint(PaintFlags.FilterBitmap));
                bitmap.Recycle();
                return scaled;
            }
        }

        public static Task<Bitmap> DecodeFileAsync(string pathName, Options opts) => Task.Run(() => DecodeFile(pathName, opts));
    }
}

namespace Android.Graphics.Drawables
{
    public abstract class Drawable : Java.Lang.Object { }

    public class BitmapDrawable : Drawable
    {
        public BitmapDrawable(Bitmap bitmap) { Bitmap = bitmap; }
        public Bitmap Bitmap { get; }
    }
}

namespace Android.Media
{
    using Android.Graphics;

    public static class ThumbnailUtils
    {
        /// <summary>
        /// A width x height bitmap: source scaled to cover it and centre-cropped; a source smaller than the
        /// thumbnail in either side is not enlarged but centred as it is.
        /// </summary>
        public static Bitmap ExtractThumbnail(Bitmap source, int width, int height)
        {
            if (source == null)
                return null;
            float scale = source.Width < width || source.Height < height ? 1
                : Math.Max((float)width / source.Width, (float)height / source.Height);
            var thumbnail = Bitmap.CreateBitmap(width, height, Bitmap.Config.Argb8888);
            float w = source.Width * scale, h = source.Height * scale;
            using (var canvas = new Canvas(thumbnail))
                canvas.DrawBitmap(source, null, new RectF((width - w) / 2, (height - h) / 2, (width + w) / 2, (height + h) / 2), new Paint(PaintFlags.FilterBitmap));
            return thumbnail;
        }

        public static Task<Bitmap> ExtractThumbnailAsync(Bitmap source, int width, int height) => Task.Run(() => ExtractThumbnail(source, width, height));
    }

    /// <summary>Reads the EXIF orientation of an image file.</summary>
    public class ExifInterface : Java.Lang.Object
    {
        public const string TagOrientation = "Orientation";
        /// <summary>
        /// Only the orientation is kept: any other tag gives defaultValue in this stub, unlike
        /// Android, which reads the file's other EXIF tags. A file with no orientation tag gives
        /// SkiaSharp's top-left origin, 1, rather than the defaultValue that Android returns.
        /// </summary>
        readonly SKEncodedOrigin? origin;

        public ExifInterface(string filename)
        {
            if (!File.Exists(filename))
                throw new FileNotFoundException(filename);
            using (var codec = SKCodec.Create(filename))
                origin = codec?.EncodedOrigin;
        }

        /// <summary>The orientation (1-8); a file without one reads as 1 (normal).</summary>
        public int GetAttributeInt(string tag, int defaultValue)
            => tag == TagOrientation && origin is SKEncodedOrigin o ? (int)o : defaultValue;
    }
}
