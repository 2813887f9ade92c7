/*
 * Static bitmap helpers for comic pages, built around screen sizes that the static constructor
 * measures once and normalises to portrait. SizeToFit and ScaleDown do the aspect-preserving
 * arithmetic behind DownFit, LeftPart2/RightPart2 and CombineImage2, which the FFImageLoading
 * transformations call. Decoding reads bounds first and picks a power-of-two sample size from the
 * request or the screen. Thumbnail makers crop wide spreads to one half before writing a PNG. Most
 * of the bitmap and file methods catch exceptions, log them through PCLLogger and return null,
 * false or the input instead of throwing; CombineImage2 does not.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Graphics;
using Android.Media;
using Melvibex.PCLController;
using FFImageLoading;
using FFImageLoading.Work;
using Xamarin.Forms.Platform.Android;
using Drawing = System.Drawing;

namespace AirComixForms.Droid
{
    public static class ImageHelper
    {
        /// <summary>
        /// ScreenWidth is always the shorter display side and ScreenHeight the longer, in pixels,
        /// whatever the orientation at startup.
        /// </summary>
        public static readonly float ScreenWidth;
        public static readonly float ScreenHeight;
        public static readonly float ScreenWidthDIP;
        /// <summary>
        /// twoPageModeSize is the screen turned landscape, halfSize one page of that spread, and
        /// onePageModeSize the portrait screen; MaxImageHeight caps each sampled decode dimension
        /// in CalculateInSampleSize.
        /// </summary>
        static Drawing.SizeF twoPageModeSize;
        static Drawing.SizeF halfSize;
        static int MaxImageHeight;
        static Drawing.SizeF onePageModeSize;
        static Paint paint;

        /// <summary>
        /// Runs once per process, so later rotations or display changes never update these values.
        /// Example: a 2340×1080 landscape display gives ScreenWidth 1080, ScreenHeight 2340,
        /// halfSize 1170×1080 and MaxImageHeight 4680; at density 2.75, ScreenWidthDIP ≈ 392.7.
        /// </summary>
        static ImageHelper()
        {
            // Bitmap filtering smooths the scaled draws in both Combine methods, which share this
            // Paint.
            paint = new Paint(global::Android.Graphics.PaintFlags.FilterBitmap);

            var dm = Application.Context.Resources.DisplayMetrics;
            var size = new Drawing.SizeF(
                dm.WidthPixels,
                dm.HeightPixels);

            if(size.Width > size.Height)
            {
                ScreenWidth = size.Height;
                ScreenHeight = size.Width;
            }
            else
            {
                ScreenWidth = size.Width;
                ScreenHeight = size.Height;
            }

            twoPageModeSize = new Drawing.SizeF(ScreenHeight, ScreenWidth);
            halfSize = new Drawing.SizeF(twoPageModeSize.Width / 2, twoPageModeSize.Height);
            MaxImageHeight = (int)(ScreenHeight * 2);
            onePageModeSize = new Drawing.SizeF(ScreenWidth, ScreenHeight);

            ScreenWidthDIP = ScreenWidth / dm.Density;
        }


        /// <summary>
        /// Combines left single image and right single image into one side-by-side image
        /// </summary>
        public static Bitmap CombineImage2(Bitmap leftImage, Bitmap rightImage)
        {
            // Both pages share one cell sized from the larger width and larger height, shrunk only
            // when it exceeds halfSize. Each page is then fitted into it, possibly enlarged,
            // keeping its aspect ratio.
            var targetSize = new Drawing.SizeF(
                Math.Max(leftImage.Width, rightImage.Width),
                Math.Max(leftImage.Height, rightImage.Height));

            targetSize = ScaleDown(targetSize, halfSize);
            var newLeft = SizeToFit(leftImage, targetSize);
            var newRight = SizeToFit(rightImage, targetSize);

            // The left page is right-aligned in its cell so it meets the fold, and both pages are
            // centred vertically. Example with halfSize 1170×1080: left 800×1200 and right
            // 900×1000 give cell 810×1080, left drawn 720×1080 at x 90, right 810×900 at x 810, y
            // 90, canvas 1620×1080.
            var x = targetSize.Width - newLeft.Width;
            var y = (targetSize.Height - newLeft.Height) / 2;

            var image = Bitmap.CreateBitmap(
                (int)(targetSize.Width * 2),
                (int)(targetSize.Height),
                Bitmap.Config.Argb8888
                );

            using (var canvas = new Canvas(image))
            {
                var rect = new RectF(x, y, x + newLeft.Width, y + newLeft.Height);
                canvas.DrawBitmap(leftImage, null, rect, paint);

                x = targetSize.Width;
                y = (targetSize.Height - newRight.Height) / 2;
                rect = new RectF(x, y, x + newRight.Width, y + newRight.Height);
                canvas.DrawBitmap(rightImage, null, rect, paint);
            }

            return image;
        }

        /// <summary>
        /// Combines left single image and right single image into one side-by-side image
        /// </summary>
        public static Bitmap CombineImage(Bitmap leftImage, Bitmap rightImage)
        {
            try
            {
                // Unlike CombineImage2, each page is fitted to halfSize on its own and the canvas
                // is as wide as both together and as tall as the taller, so there is no gap at the
                // fold. Example: 600×900 → 720×1080 and 1000×800 → 1170×936, giving a 1890×1080
                // canvas with the right page at y 72.
                var leftSize = SizeToFit(leftImage, halfSize);
                var rightSize = SizeToFit(rightImage, halfSize);
                var maxWidth = (int)(leftSize.Width + rightSize.Width);
                var maxHeight = (int)(leftSize.Height > rightSize.Height ? leftSize.Height : rightSize.Height);
                var x = 0f;
                // The vertical offset is measured from the canvas height, so each page is
                // centred in it.
                var y = (maxHeight - leftSize.Height) / 2;
                var image = Bitmap.CreateBitmap(
                    maxWidth,
                    maxHeight, Bitmap.Config.Argb8888
                    );
                using (var canvas = new Canvas(image))
                {
                    var rect = new RectF(x, y, x + leftSize.Width, y + leftSize.Height);
                    canvas.DrawBitmap(leftImage, null, rect, paint);

                    x = leftSize.Width;
                    y = (maxHeight - rightSize.Height) / 2;
                    rect = new RectF(x, y, x + rightSize.Width, y + rightSize.Height);
                    canvas.DrawBitmap(rightImage, null, rect, paint);
                }
                return image;
            } catch(Exception ex)
            {
                PCLLogger.WriteLog($"{ex}");
                return null;
            }
        }

        /// <summary>
        /// shrink
        /// </summary>
        public static Bitmap DownFit(this Bitmap thisImage)
        {
            try
            {
                var size = new Drawing.SizeF((float)thisImage.Width, (float)thisImage.Height);
                // Wide images are checked against the landscape screen and the rest against the
                // portrait screen. An image that already fits is returned as the same instance,
                // and on failure the input is returned unchanged.
                var checkSize = thisImage.IsTwoPageImage() ?
                    twoPageModeSize :
                    onePageModeSize;

                if (size.Width <= checkSize.Width && size.Height <= checkSize.Height)
                {
                    return thisImage;
                }
                // Only oversized images get here, so the fit can only shrink, e.g. 3000×2000
                // against 2340×1080 scales to 1620×1080. The final true asks CreateBitmap to
                // filter while scaling.
                var newSize = SizeToFit(size, checkSize);
                var scaleMatrix = new Matrix();
                scaleMatrix.SetScale(newSize.Width / size.Width, newSize.Height / size.Height);
                return Bitmap.CreateBitmap(thisImage, 0, 0, thisImage.Width, thisImage.Height, scaleMatrix, true);
            }
            catch(Exception ex)
            {
                PCLLogger.WriteLog($"{ex}");
                return thisImage;
            }
        }

        public static Bitmap LeftPart2(this Bitmap thisImage)
        {
            try
            {

                // Integer halving drops the last column of an odd width, e.g. 1001 → columns 0–499
                // here and 500–999 in RightPart2.
                var destWidth = thisImage.Width / 2;
                var size = new Drawing.SizeF((float)destWidth, (float)thisImage.Height);

                // A half that already fits the portrait screen is only cropped; a larger one is
                // cropped and scaled in one CreateBitmap call. Null on failure.
                if (size.Width <= onePageModeSize.Width && size.Height <= onePageModeSize.Height)
                {
                    return Bitmap.CreateBitmap(thisImage, 0, 0, destWidth, thisImage.Height);
                }
                var newSize = SizeToFit(size, onePageModeSize);
                var scaleMatrix = new Matrix();
                scaleMatrix.SetScale(newSize.Width / size.Width, newSize.Height / size.Height);
                return Bitmap.CreateBitmap(thisImage, 0, 0, destWidth, thisImage.Height, scaleMatrix, true);
            }
            catch(Exception ex)
            {
                PCLLogger.WriteLog($"{ex}");
                return null;
            }
        }

        public static Bitmap RightPart2(this Bitmap thisImage)
        {
            try
            {

                var destWidth = thisImage.Width / 2;
                var size = new Drawing.SizeF((float)destWidth, (float)thisImage.Height);

                if (size.Width <= onePageModeSize.Width && size.Height <= onePageModeSize.Height)
                {
                    // Same as LeftPart2 but starting at the midpoint column.
                    return Bitmap.CreateBitmap(thisImage, destWidth, 0, destWidth, thisImage.Height);
                }
                var newSize = SizeToFit(size, onePageModeSize);
                var scaleMatrix = new Matrix();
                scaleMatrix.SetScale(newSize.Width / size.Width, newSize.Height / size.Height);
                return Bitmap.CreateBitmap(thisImage, destWidth, 0, destWidth, thisImage.Height, scaleMatrix, true);
            }
            catch (Exception ex)
            {
                PCLLogger.WriteLog($"{ex}");
                return null;
            }
        }

        /// <summary>
        /// crop
        /// </summary>
        public static Bitmap LeftPart(this Bitmap thisImage)
        {
            try
            {
                var destWidth = thisImage.Width / 2;
                // Crop only, with no scaling; the thumbnail methods use these before
                // ThumbnailUtils resizes the result.
                return Bitmap.CreateBitmap(thisImage, 0, 0, destWidth, thisImage.Height);
            }catch(Exception ex)
            {
                PCLLogger.WriteLog($"{ex}");
                return null;
            }
        }

        public static Bitmap RightPart(this Bitmap thisImage)
        {
            try
            {
                var destWidth = thisImage.Width / 2;
                return Bitmap.CreateBitmap(thisImage, destWidth, 0, destWidth, thisImage.Height);
            }catch(Exception ex)
            {
                PCLLogger.WriteLog($"{ex}");
                return null;
            }
        }

        public static bool IsOnePageImage(this Bitmap thisImage)
        {
            // A square image counts as one page, since the two-page test below needs width
            // strictly greater than height.
            return thisImage.Width <= thisImage.Height;
        }

        public static bool IsTwoPageImage(this Bitmap thisImage)
        {
            return thisImage.Width > thisImage.Height;
        }

        /// <summary>
        /// to fit in size
        /// </summary>
        public static Drawing.SizeF SizeToFit(Drawing.SizeF size, Drawing.SizeF maxSize)
        {
            // Scales uniformly by the smaller of the two ratios, so the result fits maxSize and
            // touches it on one side. It enlarges as well as shrinks, e.g. 800×1200 into 1170×1080
            // gives scale 0.9 → 720×1080. The clamps stop float rounding from going past maxSize.
            if (size.Width == maxSize.Width && size.Height == maxSize.Height)
            {
                return size;
            }

            var wscale = maxSize.Width / size.Width;
            var hscale = maxSize.Height / size.Height;
            var scale = Math.Min(wscale, hscale);

            var nw = size.Width * scale;
            if (nw > maxSize.Width) nw = maxSize.Width;

            var nh = size.Height * scale;
            if (nh > maxSize.Height) nh = maxSize.Height;

            return new Drawing.SizeF(nw, nh);
        }

        public static Drawing.SizeF SizeToFit(this Bitmap thisImage, Drawing.SizeF maxSize)
        {
            return SizeToFit(
                new Drawing.SizeF(thisImage.Width, thisImage.Height),
                maxSize);
        }

        /// <summary>
        /// to fit max size
        /// </summary>
        public static Drawing.SizeF ScaleDown(Drawing.SizeF size, Drawing.SizeF maxSize)
        {
            // Unlike SizeToFit, this never enlarges: a size already inside maxSize comes back
            // unchanged.
            if (size.Width <= maxSize.Width && size.Height <= maxSize.Height)
            {
                return size;
            }
            return SizeToFit(size, maxSize);
        }

        public static async Task<bool> MakeThumbnailAsync(string inPath, int maxWidth, int maxHeight, string outPath)
        {
            // These path overloads decode at a 600×600 request, own the decoded bitmap and recycle
            // it afterwards; a missing or undecodable file returns false.
            var bitmap = await DecodeBitmapAsync(inPath, 600, 600).ConfigureAwait(false);
            if (bitmap == null) return false;

            var result = await MakeThumbnailAsync(bitmap, maxWidth, maxHeight, outPath).ConfigureAwait(false);
            bitmap.Recycle();
            return result;
        }

        public static bool MakeThumbnail(string inPath, int maxWidth, int maxHeight, string outPath)
        {
            var bitmap = DecodeBitmap(inPath, 600, 600);
            if (bitmap == null) return false;

            var result = MakeThumbnail(bitmap, maxWidth, maxHeight, outPath);
            bitmap.Recycle();
            return result;
        }

        /// <summary>
        /// leftOrRight true keeps the left half of a wide image and false the right; the overload
        /// above always takes the right.
        /// </summary>
        public static bool MakeThumbnail(string inPath, int maxWidth, int maxHeight, string outPath, bool leftOrRight)
        {
            var bitmap = DecodeBitmap(inPath, 600, 600);
            if (bitmap == null) return false;

            var result = MakeThumbnail(bitmap, maxWidth, maxHeight, outPath, leftOrRight);
            bitmap.Recycle();
            return result;
        }

        /// <summary>
        /// The caller keeps ownership of bitmap; only the crop and thumbnail made here are
        /// recycled. If the half crop fails and returns null, the whole bitmap is used instead.
        /// </summary>
        public static bool MakeThumbnail(Bitmap bitmap, int maxWidth, int maxHeight, string outPath, bool leftOrRight = false)
        {
            Bitmap halfImage = null;
            Bitmap thumbnail = null;
            try
            {
                if (bitmap.IsTwoPageImage())
                {
                    if(leftOrRight)
                    {
                        halfImage = bitmap.LeftPart();
                    } else
                    {
                        halfImage = bitmap.RightPart();
                    }
                    
                }

                if (halfImage != null)
                {
                    // ExtractThumbnail scales and centre-crops to exactly maxWidth × maxHeight.
                    thumbnail = ThumbnailUtils.ExtractThumbnail(halfImage, maxWidth, maxHeight);
                    halfImage.Recycle();
                    // Nulling after Recycle keeps the finally block from recycling the same bitmap
                    // a second time.
                    halfImage = null;
                }
                else
                {
                    thumbnail = ThumbnailUtils.ExtractThumbnail(bitmap, maxWidth, maxHeight);
                }

                if (thumbnail != null)
                {

                    // File.Create overwrites any existing file. PNG is lossless, so the quality
                    // value 100 does not change the output.
                    using (var stream = File.Create(outPath))
                    {
                        thumbnail.Compress(Bitmap.CompressFormat.Png, 100, stream);
                    }
                    thumbnail.Recycle();
                    thumbnail = null;

                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                PCLLogger.WriteLog($"{ex}");
                return false;
            }
            finally
            {
                // Frees whatever intermediate bitmaps are still held when an exception cut the
                // normal path short.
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
        /// Async twin of the Bitmap overload with no side choice: a wide image always gives its
        /// right half.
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

                    using (var stream = File.Create(outPath))
                    {
                        await thumbnail.CompressAsync(Bitmap.CompressFormat.Png, 100, stream).ConfigureAwait(false);
                    }
                    thumbnail.Recycle();
                    thumbnail = null;

                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                PCLLogger.WriteLog($"{ex}");
                return false;
            }
            finally
            {
                if (halfImage != null)
                {
                    halfImage.Recycle();
                }
                if(thumbnail != null)
                {
                    thumbnail.Recycle();
                }
            }
        }

        /// <summary>
        /// Expects options filled by a bounds-only decode. Returns 1 when the image is within the
        /// request on both axes; otherwise the power-of-two sample size that BitmapFactory should
        /// use.
        /// </summary>
        public static int CalculateInSampleSize(BitmapFactory.Options options, float reqWidth, float reqHeight)
        {

            // Raw height and width of image
            var height = options.OutHeight;
            var width = options.OutWidth;
            var inSampleSize = 1;
            if (height > reqHeight || width > reqWidth)
            {

                var heightRatio = height / 2;
                var widthRatio = width / 2;



                // Choose the largest power of two that keeps both halved dimensions
                // larger than the requested height and width.
                while ((heightRatio / inSampleSize) > reqHeight
                        && (widthRatio / inSampleSize) > reqWidth)
                {
                    inSampleSize *= 2;
                }
                // A second cap doubles further until both sampled dimensions are below
                // MaxImageHeight. Example with a 2340 px long screen side: a 2000×12000 strip
                // requested at 1080×2340 leaves the first loop at 1, then becomes 2 (6000 ≥ 4680)
                // and 4 (3000).
                while (((width / inSampleSize) >= MaxImageHeight) ||
                        ((height / inSampleSize) >= MaxImageHeight)
                      )
                {
                    inSampleSize *= 2;
                }
            }

            return inSampleSize;
        }

        /// <summary>
        /// Returns defaultValue when the file has no orientation tag, but 0, not defaultValue, when
        /// reading the EXIF data throws.
        /// </summary>
        public static int GetOrientation(string path, int defaultValue)
        {
            try
            {
                using (var it = new ExifInterface(path))
                {
                    var res = it.GetAttributeInt(ExifInterface.TagOrientation, defaultValue);
                    return res;
                }
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public static Drawing.Size ImageSize(string path)
        {
            try
            {
                // Decode image size
                var o = new BitmapFactory.Options
                {
                    InJustDecodeBounds = true,
                    InScaled = false
                };
                // A bounds-only decode fills OutWidth/OutHeight without allocating pixels; a file
                // that cannot be decoded leaves them non-positive.
                BitmapFactory.DecodeFile(path, o);
                var or = GetOrientation(path, 1);
                // EXIF orientations 5–8 store the image rotated by 90° or 270°, so the displayed
                // width and height are swapped.
                if (or >= 5 && or <= 8)
                {
                    return new Drawing.Size(o.OutHeight, o.OutWidth);
                }
                else
                {
                    return new Drawing.Size(o.OutWidth, o.OutHeight);
                }
            }
            catch (Exception) { }
            // Size.Empty marks a file that could not be read.
            return Drawing.Size.Empty;
        }


        /// <summary>
        /// Returns null when the file is missing, its bounds are not positive, or decoding throws.
        /// </summary>
        public static async Task<Bitmap> DecodeBitmapAsync(string path, int requestWidth, int requestHeight)
        {

            Bitmap bitmap = null;
            if (File.Exists(path))
            {
                try
                {
                    var options = new BitmapFactory.Options
                    {
                        InJustDecodeBounds = true,
                        InScaled = false,
                        InPreferredConfig = Bitmap.Config.Argb8888
                    };
                    BitmapFactory.DecodeFile(path, options);
                    if (options.OutWidth > 0 && options.OutHeight > 0)
                    {
                        // A nonzero requestWidth selects the caller's request. Otherwise wide
                        // images are sampled against two screen widths by the screen height, and
                        // the rest against one portrait screen.
                        if (requestWidth != 0)
                        {
                            options.InSampleSize = CalculateInSampleSize(options, requestWidth, requestHeight);
                        }
                        else if (options.OutWidth > options.OutHeight)
                        {
                            options.InSampleSize = CalculateInSampleSize(options, ScreenWidth * 2, ScreenHeight);
                        }
                        else
                        {
                            options.InSampleSize = CalculateInSampleSize(options, ScreenWidth, ScreenHeight);
                        }
                        // The same options object is reused for the real decode, carrying
                        // InSampleSize and the ARGB_8888 config.
                        options.InJustDecodeBounds = false;

                        bitmap = await BitmapFactory.DecodeFileAsync(path, options).ConfigureAwait(false);
                    }
                }
                catch (Exception ex)
                {
                    PCLLogger.WriteLog($"{ex}");
                }
            }
            return bitmap;
        }

        /// <summary>
        /// Synchronous twin of DecodeBitmapAsync. With the default zero request, the sample size is
        /// based on the screen.
        /// </summary>
        public static Bitmap DecodeBitmap(string path, float requestWidth = 0, float requestHeight = 0)
        {
            Bitmap bitmap = null;
            if (File.Exists(path))
            {
                try
                {
                    var options = new BitmapFactory.Options
                    {
                        InJustDecodeBounds = true,
                        InScaled = false,
                        InPreferredConfig = Bitmap.Config.Argb8888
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
                            options.InSampleSize = CalculateInSampleSize(options, ScreenWidth * 2, ScreenHeight);
                        }
                        else
                        {
                            options.InSampleSize = CalculateInSampleSize(options, ScreenWidth, ScreenHeight);
                        }
                        options.InJustDecodeBounds = false;
                        bitmap = BitmapFactory.DecodeFile(path, options);
                    }
                }
                catch(Exception ex)
                {
                    PCLLogger.WriteLog($"{ex}");
                   }
            }

            return bitmap;
        }

        /// <summary>
        /// Doubles until half the longer side divided by the sample is at most maxSize, e.g. longer
        /// side 4000, maxSize 600: 2000 → 2 → 4 (500).
        /// </summary>
        static int CalculateInSampleSize(int width, int height, float maxSize)
        {
            int sampleSize = 1;
            int bitmapWidth = Math.Max(width, height) / 2;
            while (bitmapWidth / sampleSize > maxSize)
                sampleSize *= 2;
            return sampleSize;
        }


        public static bool IsDecodableImage(string path)
        {
            // Size.Empty from an unreadable file and the non-positive bounds of an undecodable one
            // both fail this check.
            var size = ImageSize(path);
            return size.Width > 0 && size.Height > 0;
        }
    }

}
