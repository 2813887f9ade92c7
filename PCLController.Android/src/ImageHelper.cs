/*
 * Loads, downsamples, splits, combines and thumbnails Android bitmaps, sizing the work against the
 * device's portrait screen dimensions, which the static constructor captures once. The file
 * decoders first read only the image bounds, derive a power-of-two sample size from those bounds
 * and a target size, and then decode the pixels. The region decoders read just the left or right
 * half of a spread from disk. An image wider than it is tall counts as two pages: thumbnails of it
 * are taken from one half, and CombineImage lays two pages side by side on a landscape canvas.
 * Failures are logged and reported as null or false rather than thrown.
 */
using Android.App;
using Android.Content.Res;
using Android.Graphics;
using Android.Media;
using Android.Util;
using System;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using Size = System.Drawing.Size;
using SizeF = System.Drawing.SizeF;

namespace Melvibex.PCLController
{
    public static class ImageHelper
    {
        /// <summary>
        /// Portrait-oriented screen size in pixels: ScreenWidth holds the shorter display side and
        /// ScreenHeight the longer, whatever the orientation when the class first loads.
        /// </summary>
        public static readonly float ScreenWidth;
        public static readonly float ScreenHeight;
        /// <summary>
        /// Landscape screen box (ScreenHeight wide, ScreenWidth tall); halfSize is one half of it,
        /// the box each page is fitted into by CombineImage.
        /// </summary>
        static SizeF twoPageModeSize;
        static SizeF halfSize;
        /// <summary>
        /// Twice the longer screen side; the first CalculateInSampleSize keeps doubling the sample
        /// until both decoded sides fall below this.
        /// </summary>
        static int MaxImageHeight;
        /// <summary>
        /// One filtering Paint shared by every CombineImage call, so scaled pages are drawn
        /// smoothed.
        /// </summary>
        static Paint paint;
        static ImageHelper()
        {
            paint = new Paint(PaintFlags.FilterBitmap);
            DisplayMetrics dm = Application.Context.Resources.DisplayMetrics;
            SizeF displaySize = new SizeF(dm.WidthPixels, dm.HeightPixels);
            // Swapping makes the values orientation-independent, e.g. a 1920x1080 landscape
            // display still yields ScreenWidth 1080 and ScreenHeight 1920.
            if (displaySize.Width > displaySize.Height)
            {
                ScreenWidth = displaySize.Height;
                ScreenHeight = displaySize.Width;
            }
            else
            {
                ScreenWidth = displaySize.Width;
                ScreenHeight = displaySize.Height;
            }
            // With a 1080x1920 portrait screen: twoPageModeSize 1920x1080, halfSize 960x1080,
            // MaxImageHeight 3840.
            twoPageModeSize = new SizeF(ScreenHeight, ScreenWidth);
            halfSize = new SizeF(twoPageModeSize.Width / 2, twoPageModeSize.Height);
            MaxImageHeight = (int)(ScreenHeight * 2f);
        }

        /// <summary>
        /// Scales each page to fit halfSize and places the left page first, so the canvas width is
        /// the sum of the fitted widths and may be narrower than the screen. The inputs are not
        /// recycled; the caller owns both them and the returned bitmap, which is null after a
        /// logged failure.
        /// </summary>
        public static Bitmap CombineImage(Bitmap leftImage, Bitmap rightImage)
        {
            try
            {
                GC.Collect();
                SizeF leftSize = leftImage.SizeToFit(halfSize);
                SizeF rightSize = rightImage.SizeToFit(halfSize);
                int width = (int)(leftSize.Width + rightSize.Width);
                // The canvas is only as tall as the taller page, and each page is centred
                // vertically within that height.
                int height = (int)(leftSize.Height > rightSize.Height ? leftSize.Height : rightSize.Height);
                float offsetX = 0f;
                // Example: the left page fits to 810x1080 and the right to 960x900, giving a
                // 1770x1080 canvas; the left offsetY is 0 and the right 90.
                float offsetY = (height - leftSize.Height) / 2;
                Bitmap composited = Bitmap.CreateBitmap(width, height, Bitmap.Config.Argb8888);
                using (Canvas canvas = new Canvas(composited))
                {
                    RectF rect = new RectF(offsetX, offsetY, offsetX + leftSize.Width, offsetY + leftSize.Height);
                    // A null source rectangle draws the whole bitmap, scaled into rect.
                    canvas.DrawBitmap(leftImage, null, rect, paint);
                    // The right page starts exactly where the left page's fitted width ends.
                    offsetX = leftSize.Width;
                    offsetY = (height - rightSize.Height) / 2;
                    rect = new RectF(offsetX, offsetY, offsetX + rightSize.Width, offsetY + rightSize.Height);
                    canvas.DrawBitmap(rightImage, null, rect, paint);
                }
                return composited;
            }
            catch (Exception ex)
            {
                PCLLogger.WriteLog(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Copies columns 0 to Width/2 at full height into a new bitmap, or returns null after
        /// logging an error.
        /// </summary>
        public static Bitmap LeftPart(this Bitmap thisImage)
        {
            try
            {
                GC.Collect();
                int width = thisImage.Width / 2;
                return Bitmap.CreateBitmap(thisImage, 0, 0, width, thisImage.Height);
            }
            catch (Exception ex)
            {
                PCLLogger.WriteLog(ex.ToString());
                return null;
            }
        }

        public static Bitmap RightPart(this Bitmap thisImage)
        {
            try
            {
                GC.Collect();
                int width = thisImage.Width / 2;
                // Starts at Width/2 with the same width as LeftPart, so for an odd width such as
                // 1001 both halves are 500 wide and the last column is not included.
                return Bitmap.CreateBitmap(thisImage, width, 0, width, thisImage.Height);
            }
            catch (Exception ex)
            {
                PCLLogger.WriteLog(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// A square image counts as one page; IsTwoPageImage is its exact complement.
        /// </summary>
        public static bool IsOnePageImage(this Bitmap thisImage)
        {
            return thisImage.Width <= thisImage.Height;
        }

        public static bool IsTwoPageImage(this Bitmap thisImage)
        {
            return thisImage.Width > thisImage.Height;
        }

        /// <summary>
        /// Scales uniformly by the smaller of the two ratios, so one side meets the box and the
        /// other fits inside it; the image can be enlarged as well as shrunk. Example: 1200x1600
        /// into 960x1080 gives ratios 0.8 and 0.675, so 810x1080. The clamps stop float rounding
        /// from exceeding the box.
        /// </summary>
        public static SizeF SizeToFit(this Bitmap thisImage, SizeF maxSize)
        {
            SizeF size = new SizeF(thisImage.Width, thisImage.Height);
            if (size.Width == maxSize.Width && size.Height == maxSize.Height)
            {
                return size;
            }
            float widthRatio = maxSize.Width / size.Width;
            float heightRatio = maxSize.Height / size.Height;
            float fitRatio = Math.Min(widthRatio, heightRatio);
            float width = size.Width * fitRatio;
            if (width > maxSize.Width)
                width = maxSize.Width;
            float height = size.Height * fitRatio;
            if (height > maxSize.Height)
                height = maxSize.Height;
            return new SizeF(width, height);
        }

        /// <summary>
        /// Decodes downsampled toward 600x600, then delegates to the bitmap overload and recycles
        /// the decoded bitmap. Returns false when the file is missing or cannot be decoded.
        /// </summary>
        public static async Task<bool> MakeThumbnailAsync(string inPath, int maxWidth, int maxHeight, string outPath)
        {
            Bitmap bitmap = await DecodeBitmapAsync(inPath, 600, 600).ConfigureAwait(false);
            if (bitmap == null)
            {
                return false;
            }
            var result = await MakeThumbnailAsync(bitmap, maxWidth, maxHeight, outPath).ConfigureAwait(false);
            bitmap.Recycle();
            return result;
        }

        public static bool MakeThumbnail(string inPath, int maxWidth, int maxHeight, string outPath)
        {
            Bitmap bitmap = DecodeBitmap(inPath, 600, 600);
            if (bitmap == null)
            {
                return false;
            }
            var result = MakeThumbnail(bitmap, maxWidth, maxHeight, outPath);
            bitmap.Recycle();
            return result;
        }

        /// <summary>
        /// leftOrRight true takes the left half of a two-page image and false the right;
        /// single-page images are used whole.
        /// </summary>
        public static bool MakeThumbnail(string inPath, int maxWidth, int maxHeight, string outPath, bool leftOrRight)
        {
            Bitmap bitmap = DecodeBitmap(inPath, 600, 600);
            if (bitmap == null)
            {
                return false;
            }
            var result = MakeThumbnail(bitmap, maxWidth, maxHeight, outPath, leftOrRight);
            bitmap.Recycle();
            return result;
        }

        /// <summary>
        /// Only a two-page image sets halfImage; otherwise the caller's bitmap is used as is and is
        /// never recycled here. ThumbnailUtils scales and centre-crops to exactly maxWidth by
        /// maxHeight, and the result is written as PNG, for which the quality value has no effect.
        /// Each temporary is set to null once it is recycled, so the finally block only recycles
        /// what an exception left behind.
        /// </summary>
        public static bool MakeThumbnail(Bitmap bitmap, int maxWidth, int maxHeight, string outPath, bool leftOrRight = false)
        {
            Bitmap halfImage = null;
            Bitmap thumbnail = null;
            try
            {
                if (bitmap.IsTwoPageImage())
                {
                    if (leftOrRight)
                    {
                        halfImage = bitmap.LeftPart();
                    }
                    else
                    {
                        halfImage = bitmap.RightPart();
                    }
                }
                if (halfImage != null)
                {
                    thumbnail = ThumbnailUtils.ExtractThumbnail(halfImage, maxWidth, maxHeight);
                    halfImage.Recycle();
                    halfImage = null;
                }
                else
                {
                    thumbnail = ThumbnailUtils.ExtractThumbnail(bitmap, maxWidth, maxHeight);
                }
                if (thumbnail != null)
                {
                    using (FileStream stream = File.Create(outPath))
                    {
                        thumbnail.Compress(Bitmap.CompressFormat.Png, 100, stream);
                    }
                    thumbnail.Recycle();
                    thumbnail = null;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                PCLLogger.WriteLog(ex.ToString());
                return false;
            }
            finally
            {
                if (halfImage != null)
                {
                    halfImage.Recycle();
                }
                if (thumbnail != null)
                {
                    thumbnail.Recycle();
                }
            }
        }

        /// <summary>
        /// Unlike the synchronous overload, this one has no left/right choice and always uses the
        /// right half of a two-page image.
        /// </summary>
        public static async Task<bool> MakeThumbnailAsync(Bitmap bitmap, int maxWidth, int maxHeight, string outPath)
        {
            Bitmap halfImage = null;
            Bitmap thumbnail = null;
            try
            {
                if (bitmap.IsTwoPageImage())
                {
                    halfImage = bitmap.RightPart();
                }
                if (halfImage != null)
                {
                    thumbnail = await ThumbnailUtils.ExtractThumbnailAsync(halfImage, maxWidth, maxHeight).ConfigureAwait(false);
                    halfImage.Recycle();
                    halfImage = null;
                }
                else
                {
                    thumbnail = await ThumbnailUtils.ExtractThumbnailAsync(bitmap, maxWidth, maxHeight).ConfigureAwait(false);
                }
                if (thumbnail != null)
                {
                    using (FileStream stream = File.Create(outPath))
                    {
                        await thumbnail.CompressAsync(Bitmap.CompressFormat.Png, 100, stream).ConfigureAwait(false);
                    }
                    thumbnail.Recycle();
                    thumbnail = null;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                PCLLogger.WriteLog(ex.ToString());
                return false;
            }
            finally
            {
                if (halfImage != null)
                {
                    halfImage.Recycle();
                }
                if (thumbnail != null)
                {
                    thumbnail.Recycle();
                }
            }
        }

        /// <summary>
        /// Only samples down when the image exceeds the request in either dimension. Example:
        /// 4000x3000 with a 600x600 request has halves 2000x1500, and the sample grows 1, 2, 4 and
        /// stops because 500 is not above 600. The second loop then checks 4000/4 = 1000 against
        /// MaxImageHeight 3840 and keeps 4.
        /// </summary>
        public static int CalculateInSampleSize(BitmapFactory.Options options, float reqWidth, float reqHeight)
        {
            int height = options.OutHeight;
            int width = options.OutWidth;
            int inSampleSize = 1;
            if (height > reqHeight || width > reqWidth)
            {
                int halfheight = height / 2;
                int halfwidth = width / 2;
                // Doubling stops before either decoded side would drop below the requested size,
                // so the result stays at least as large as the request.
                while (halfheight / inSampleSize > reqHeight && halfwidth / inSampleSize > reqWidth)
                {
                    inSampleSize *= 2;
                }
                // Also keeps the decode under twice the screen height; an image within the request
                // in both dimensions skips this and keeps a sample size of 1.
                while (width / inSampleSize >= MaxImageHeight || height / inSampleSize >= MaxImageHeight)
                {
                    inSampleSize *= 2;
                }
            }

            return inSampleSize;
        }

        /// <summary>
        /// A bounds-only decode reads the image header without allocating pixels; Size.Empty comes
        /// back only when an exception is thrown.
        /// </summary>
        public static Size ImageSize(string path)
        {
            try
            {
                BitmapFactory.Options options = new BitmapFactory.Options { InJustDecodeBounds = true, InScaled = false };
                BitmapFactory.DecodeFile(path, options);
                return new Size(options.OutWidth, options.OutHeight);
            }
            catch (Exception)
            { }
            return Size.Empty;
        }

        /// <summary>
        /// A requestWidth of zero selects screen-based targets: landscape images get twice the
        /// screen width, room for two pages side by side, and portrait images get the screen size.
        /// Returns null if the file is missing, reports non-positive bounds, or fails to decode.
        /// </summary>
        public static async Task<Bitmap> DecodeBitmapAsync(string path, int requestWidth, int requestHeight)
        {
            Bitmap bitmap = null;
            if (File.Exists(path))
            {
                try
                {
                    GC.Collect();
                    BitmapFactory.Options options = new BitmapFactory.Options
                    {
                        InJustDecodeBounds = true,
                        InScaled = false,
                        InPreferredConfig = Bitmap.Config.Argb8888,
                        InPreferQualityOverSpeed = true
                    };
                    BitmapFactory.DecodeFile(path, options);
                    // Non-positive bounds mean the header could not be read, so no full decode is
                    // attempted.
                    if (options.OutWidth > 0 && options.OutHeight > 0)
                    {
                        if (requestWidth != 0)
                        {
                            options.InSampleSize = CalculateInSampleSize(options, requestWidth, requestHeight);
                        }
                        else if (options.OutWidth > options.OutHeight)
                        {
                            options.InSampleSize = CalculateInSampleSize(options, ScreenWidth * 2f, ScreenHeight);
                        }
                        else
                        {
                            options.InSampleSize = CalculateInSampleSize(options, ScreenWidth, ScreenHeight);
                        }
                        // Without clearing this, the second decode would again return only bounds
                        // and no pixels.
                        options.InJustDecodeBounds = false;
                        bitmap = await BitmapFactory.DecodeFileAsync(path, options).ConfigureAwait(false);
                    }
                }
                catch (Exception ex)
                {
                    PCLLogger.WriteLog(ex.ToString());
                }
            }
            return bitmap;
        }

        /// <summary>
        /// Synchronous twin of DecodeBitmapAsync; the default zero request sizes take the
        /// screen-based path.
        /// </summary>
        public static Bitmap DecodeBitmap(string path, float requestWidth = 0f, float requestHeight = 0f)
        {
            Bitmap bitmap = null;
            if (File.Exists(path))
            {
                try
                {
                    GC.Collect();
                    BitmapFactory.Options options = new BitmapFactory.Options
                    {
                        InJustDecodeBounds = true,
                        InScaled = false,
                        InPreferredConfig = Bitmap.Config.Argb8888,
                        InPreferQualityOverSpeed = true
                    };
                    BitmapFactory.DecodeFile(path, options);
                    if (options.OutWidth > 0 && options.OutHeight > 0)
                    {
                        if (requestWidth != 0)
                        {
                            options.InSampleSize = CalculateInSampleSize(options, requestWidth, requestHeight);
                        }
                        else if (options.OutWidth > options.OutHeight)
                        {
                            options.InSampleSize = CalculateInSampleSize(options, ScreenWidth * 2f, ScreenHeight);
                        }
                        else
                        {
                            options.InSampleSize = CalculateInSampleSize(options, ScreenWidth, ScreenHeight);
                        }
                        options.InJustDecodeBounds = false;
                        bitmap = BitmapFactory.DecodeFile(path, options);
                    }
                }
                catch (Exception ex)
                {
                    PCLLogger.WriteLog(ex.ToString());
                }
            }
            return bitmap;
        }

        /// <summary>
        /// Compares half the longer side against maxSize, so the decoded longer side can be up to
        /// about twice maxSize. Example: 3000x2000 with maxSize 1080: 1500 exceeds it so the sample
        /// becomes 2, then 750 does not, giving a 1500x1000 decode.
        /// </summary>
        static int CalculateInSampleSize(int width, int height, float maxSize)
        {
            int inSampleSize = 1;
            int size = Math.Max(width, height) / 2;
            while (size / inSampleSize > maxSize)
            {
                inSampleSize *= 2;
            }
            return inSampleSize;
        }

        /// <summary>
        /// Decodes with a sample size bounded only by maxSize on the longer side, regardless of
        /// orientation or screen size.
        /// </summary>
        public static Bitmap DecodeBitmap(string path, float maxSize)
        {
            Bitmap bitmap = null;
            if (File.Exists(path))
            {
                try
                {
                    GC.Collect();
                    BitmapFactory.Options options = new BitmapFactory.Options
                    {
                        InJustDecodeBounds = true,
                        InScaled = false,
                        InPreferredConfig = Bitmap.Config.Argb8888,
                        InPreferQualityOverSpeed = true
                    };
                    BitmapFactory.DecodeFile(path, options);
                    if (options.OutWidth > 0 && options.OutHeight > 0)
                    {
                        options.InSampleSize = CalculateInSampleSize(options.OutWidth, options.OutHeight, maxSize);
                        options.InJustDecodeBounds = false;
                        bitmap = BitmapFactory.DecodeFile(path, options);
                    }
                }
                catch (Exception ex)
                {
                    PCLLogger.WriteLog(ex.ToString());
                }
            }
            return bitmap;
        }

        /// <summary>
        /// BitmapRegionDecoder reads only the left half of the file, sampled against ScreenWidth.
        /// The decoder is recycled whether or not decoding succeeded; null comes back when the file
        /// is missing or an error was logged.
        /// </summary>
        public static Bitmap DecodeBitmapLeftPart(string path)
        {
            Bitmap bitmap = null;
            BitmapRegionDecoder decoder = null;
            if (File.Exists(path))
            {
                try
                {
                    GC.Collect();
                    decoder = BitmapRegionDecoder.NewInstance(path, true);
                    BitmapFactory.Options options = new BitmapFactory.Options
                    {
                        InScaled = false,
                        InPreferredConfig = Bitmap.Config.Argb8888,
                        InPreferQualityOverSpeed = true
                    };
                    // Rect right edges are exclusive, so this covers columns 0 to Width/2 - 1.
                    Rect rect = new Rect(0, 0, decoder.Width / 2, decoder.Height);
                    options.InSampleSize = CalculateInSampleSize(rect.Width(), rect.Height(), ScreenWidth);
                    bitmap = decoder.DecodeRegion(rect, options);
                }
                catch (Exception ex)
                {
                    PCLLogger.WriteLog(ex.ToString());
                }
            }
            decoder?.Recycle();
            return bitmap;
        }

        /// <summary>
        /// Mirror of DecodeBitmapLeftPart for the right half.
        /// </summary>
        public static Bitmap DecodeBitmapRightPart(string path)
        {
            Bitmap bitmap = null;
            BitmapRegionDecoder decoder = null;
            if (File.Exists(path))
            {
                try
                {
                    GC.Collect();
                    decoder = BitmapRegionDecoder.NewInstance(path, true);
                    BitmapFactory.Options options = new BitmapFactory.Options
                    {
                        InScaled = false,
                        InPreferredConfig = Bitmap.Config.Argb8888,
                        InPreferQualityOverSpeed = true
                    };
                    // Runs from Width/2 to the full width, so for an odd width the right half is
                    // one column wider than the left.
                    Rect rect = new Rect(decoder.Width / 2, 0, decoder.Width, decoder.Height);
                    options.InSampleSize = CalculateInSampleSize(rect.Width(), rect.Height(), ScreenWidth);
                    bitmap = decoder.DecodeRegion(rect, options);
                }
                catch (Exception ex)
                {
                    PCLLogger.WriteLog(ex.ToString());
                }
            }
            decoder?.Recycle();
            return bitmap;
        }

        /// <summary>
        /// An image counts as decodable when its header reports a positive width and height; no
        /// pixels are decoded.
        /// </summary>
        public static bool IsDecodableImage(string path)
        {
            Size size = ImageSize(path);
            return size.Width > 0 && size.Height > 0;
        }
    }
}
