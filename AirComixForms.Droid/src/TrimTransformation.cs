/*
 * Crops near-uniform borders off images as they load through FFImageLoading. Transform hands the
 * bitmap to AutoTrim. AutoTrim re-encodes it into a Magick image with a fuzz tolerance, trims it,
 * and converts the result back. The untouched bitmap is kept whenever trimming is skipped, fails
 * or removes too much. Intermediate Magick images on this path are disposed once they are no
 * longer needed.
 */
using Android.Graphics;
using Magick;
using Magick.Util;
using System;
using System.IO;
using System.Linq;
using Xamarin.Forms.Platform.Android;
using FFImageLoading;
using FFImageLoading.Transformations;
using FFImageLoading.Work;

namespace AirComixForms.Droid
{
	[FFImageLoading.Preserve(AllMembers = true)]
	public class TrimTransformation : TransformationBase
    {
		/// <summary>
		/// The default tolerance is 37 percent.
		/// </summary>
		public TrimTransformation() : this(37)
		{
		}
		public TrimTransformation(int percentage)
        {
			this.Percentage = percentage;
		}

		public int Percentage { get; set; }
		/// <summary>
		/// The cache key embeds the percentage, so results trimmed at different tolerances are
		/// cached separately.
		/// </summary>
		public override string Key => string.Format("TrimTransformation,percentage={0}", Percentage);

		protected override Bitmap Transform(Bitmap sourceBitmap, string path, ImageSource source, bool isPlaceholder, string key)
		{
			var newBitmap = AutoTrim(sourceBitmap, Percentage);
			// Null from AutoTrim means the original bitmap is returned as is.
			return newBitmap == null ? sourceBitmap : newBitmap;
		}

		static private MagickImage FromBitmap(Bitmap bmp, int percentage)
		{
			using (var stream = new MemoryStream())
			{
				bmp.Compress(Bitmap.CompressFormat.Png, 100, stream); // pngはロスレス

				var imageInfo = new ImageInfo
				{
					Magick = "png"
				};
				// The fuzz option, e.g. "37%", lets colours within that distance of the border
				// colour count as border when trimming.
				imageInfo.SetImageOption("fuzz", string.Format("{0}%", percentage));
				return new MagickImage(imageInfo, stream.ToArray());
			}
		}

		static private MagickImage CropLeft(MagickImage org, int marginSize)
		{
			try
			{
				var rect = new Fakeawt.Rectangle(0, 0, org.Width - marginSize, org.Height);
				return org.CropImage(rect);
			}
			catch (Exception e)
			{
				return null;
			}
		}

        static private MagickImage CropRight(MagickImage org, int marginSize)
		{
			try
			{
				var rect = new Fakeawt.Rectangle(marginSize, 0, org.Width - marginSize, org.Height);
				return org.CropImage(rect);
			}
			catch (Exception e)
			{
				return null;
			}
		}

		static private MagickImage CropTop(MagickImage org, int marginSize)
		{
			try
			{
				var rect = new Fakeawt.Rectangle(0, 0, org.Width, org.Height - marginSize);
				return org.CropImage(rect);
			}
			catch (Exception e)
			{
				return null;
			}
		}

        static private MagickImage CropBottom(MagickImage org, int marginSize)
        {
			try
			{
				var rect = new Fakeawt.Rectangle(0, marginSize, org.Width, org.Height - marginSize);
				return org.CropImage(rect);
			}
			catch (Exception e)
			{
				return null;
			}
		}

        static private MagickImage CropCenter(MagickImage org, int marginSize)
        {
			try
			{
				var rect = new Fakeawt.Rectangle(marginSize, 0, org.Width - marginSize * 2, org.Height);
				return org.CropImage(rect);
			}
			catch (Exception e)
			{
				return null;
			}
		}

		/// <summary>
		/// Accepts the trimmed image only when something was removed and less than 200 px came off
		/// each axis. E.g. 1000x1500 trimmed to 960x1420 is kept, but 1000x1500 trimmed to 700x1500
		/// is rejected. A rejected image is disposed and null is returned; exceptions also return
		/// null.
		/// </summary>
		static private MagickImage Trim(MagickImage org)
		{
			try
			{
				MagickImage image = org.TrimImage();
				if (image != null)
				{
					if (org.Width - image.Width > 0 || org.Height - image.Height > 0)
					{
						// 全剥がし防止
						if (org.Width - image.Width < 200 && org.Height - image.Height < 200)
						{
							return image;
						}
					}
				}
				image?.Dispose();
				return null;
			}
			catch (Exception e)
			{
				return null;
			}
		}

		static private Bitmap ToBitmap(MagickImage image)
		{
			// The Magick image is disposed once it has been converted to a Bitmap.
			using (image)
			{
				return MagickBitmap.ToBitmap(image);
			}
		}

		static private int BorderToCrop(MagickImage image)
		{
			var pix = Math.Min(image.Width, image.Height) * 0.07;
			if (pix < 5)
			{
				return 5;
			}
			else if (pix > 50)
			{
				return 50;
			}
			else
			{
				return (int)pix;
			}
		}

		static private MagickImage LeftCropAndTrim(MagickImage source, int border)
		{
			var c = CropLeft(source, border);
			if (c == null)
			{
				return null;
			}
			using (c)
			{
				return Trim(c);
			}
		}
		static private MagickImage RightCropAndTrim(MagickImage source, int border)
		{
			var c = CropRight(source, border);
			if (c == null)
			{
				return null;
			}
			using (c)
			{
				return Trim(c);
			}
		}
		static private MagickImage TopCropAndTrim(MagickImage source, int border)
		{
			var c = CropTop(source, border);
			if (c == null)
			{
				return null;
			}
			using (c)
			{
				return Trim(c);
			}
		}
		static private MagickImage BottomCropAndTrim(MagickImage source, int border)
		{
			var c = CropBottom(source, border);
			if (c == null)
			{
				return null;
			}
			using (c)
			{
				return Trim(c);
			}
		}

		static private MagickImage CropAndTrim(MagickImage image, int border)
		{
			MagickImage tmp = image;
			var t1 = TopCropAndTrim(tmp, border);
			if (t1 != null)
			{
				tmp = t1;
			}
			var t2 = BottomCropAndTrim(tmp, border);
			if (t2 != null)
			{
				t1?.Dispose();
				tmp = t2;
			}
			var t3 = RightCropAndTrim(tmp, border);
			if (t3 != null)
			{
				t2?.Dispose();
				tmp = t3;
			}
			var t4 = LeftCropAndTrim(tmp, border);
			if (t4 != null)
			{
				t3?.Dispose();
				return t4;
			}
			return t3;
		}

		static private Bitmap AutoTrim(Bitmap image, int p)
		{
			// Images under 200 px on either side are left alone.
			if (image.Width < 200 || image.Height < 200)
			{
				return null;
			}

			var magickImage = FromBitmap(image, p);
			if (magickImage != null)
			{
				var magickTrim = Trim(magickImage);
				// The source Magick image is disposed whether or not the trim succeeded.
				magickImage.Dispose();
				if (magickTrim != null)
				{
					return ToBitmap(magickTrim);
				}
			}
			return null;
		}
	}
}
