/*
 * Contract for image helpers: reading an image file's size and writing a thumbnail bounded by
 * maxWidth and maxHeight, returning success as bool, synchronously or asynchronously.
 */
using System.Drawing;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Melvibex.PCLController
{
    public interface IPCLImage
    {
        Size GetImageSize(string path);
        bool MakeThumbnail(string orgPath, string thumbnailPath, int maxWidth, int maxHeight);
        Task<bool> MakeThumbnailAsync(string orgPath, string thumbnailPath, int maxWidth, int maxHeight);
        bool MakeThumbnail(string orgPath, string thumbnailPath, int maxWidth, int maxHeight, bool leftOrRight);
    }
}
