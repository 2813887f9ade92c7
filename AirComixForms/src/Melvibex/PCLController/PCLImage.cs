/*
 * Forwards image size lookup and thumbnail creation to the platform IRealDevice service, and
 * classifies a page size by aspect ratio. An empty Size counts as none of the three kinds.
 */
using System.Drawing;
using System.Threading.Tasks;
using Xamarin.Forms;
using Size = System.Drawing.Size;

namespace Melvibex.PCLController
{
	/// <summary>
	/// Image.
	/// </summary>
	public static class PCLImage
	{
		/// <summary>
		/// Gets the size of the image.
		/// </summary>
		/// <returns>The image size.</returns>
		/// <param name="path">Path.</param>
		public static Size GetImageSize(string path)
		{
            return DependencyService.Get<IRealDevice>().GetImageSize(path);
		}

        public static bool MakeThumbnail(string orgPath, string thumbnailPath, int maxWidth, int maxHeight)
		{
			return DependencyService.Get<IRealDevice>().MakeThumbnail(orgPath, thumbnailPath, maxWidth, maxHeight);
		}
        public static Task<bool> MakeThumbnailAsync(string orgPath, string thumbnailPath, int maxWidth, int maxHeight)
		{
			return DependencyService.Get<IRealDevice>().MakeThumbnailAsync(orgPath, thumbnailPath, maxWidth, maxHeight);
		}
        public static bool MakeThumbnail(string orgPath, string thumbnailPath, int maxWidth, int maxHeight, bool leftOrRight)
		{
			return DependencyService.Get<IRealDevice>().MakeThumbnail(orgPath, thumbnailPath, maxWidth, maxHeight, leftOrRight);
		}

		public static bool IsOnePageImage(this Size imageSize)
		{
			if (imageSize.IsEmpty)
				return false;

			// A square counts as one page. For a non-empty size this and IsTwoPageImage are exact
			// opposites, so 1000x800 is two pages.
			return imageSize.Width <= imageSize.Height;
		}

		public static bool IsTwoPageImage(this Size imageSize)
		{
			if (imageSize.IsEmpty)
				return false;

			return imageSize.Width > imageSize.Height;
		}

		public static bool IsWebToonImage(this Size imageSize)
		{
			if (imageSize.IsEmpty)
				return false;

			// Must be taller than three widths: 800x2401 qualifies and 800x2400 does not. Such an
			// image also counts as one page.
			return imageSize.Height > (imageSize.Width * 3);
		}
	}
}
