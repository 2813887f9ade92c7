/*
 * Forwards image size queries and thumbnail creation to ImageHelper and adds no logic of its own.
 */
namespace Melvibex.PCLController
{
	using System.Threading.Tasks;

	using Application = Android.App.Application;

	using System.Drawing;

	public class PCLImageAndroid : IPCLImage
	{
		public Size GetImageSize(string path)
		{
			return ImageHelper.ImageSize (path);
		}
		
		public bool MakeThumbnail(string orgPath, string thumbnailPath, int maxWidth, int maxHeight)
		{
			// ImageHelper takes the size limits before the thumbnail path, the reverse of this
			// interface's order, so the argument positions differ between the two calls.
			return ImageHelper.MakeThumbnail (orgPath, maxWidth, maxHeight, thumbnailPath);
		}

		public Task<bool> MakeThumbnailAsync(string orgPath, string thumbnailPath, int maxWidth, int maxHeight)
		{
			return ImageHelper.MakeThumbnailAsync (orgPath, maxWidth, maxHeight, thumbnailPath);
		}

		public bool MakeThumbnail(string orgPath, string thumbnailPath, int maxWidth, int maxHeight, bool leftOrRight) {
			return ImageHelper.MakeThumbnail (orgPath, maxWidth, maxHeight, thumbnailPath, leftOrRight);
		}
	}
}
