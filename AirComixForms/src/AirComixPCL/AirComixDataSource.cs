/*
 * Abstract base for sources that list folders and download files for a bookmark. Subclasses supply
 * GetFolder and GetFile, and may override the Support flags, RefreshToken and ResumeDownload.
 * DownloadStream writes through a temp file. ResumeStream appends to a resume file, wrapped in a
 * ProgressStream that reports into this object's Report. GetAccessToken reads the token stored
 * under the bookmark's user name and refreshes it through RefreshToken only when the token says it
 * is time. The refresh runs under a static lock shared by every data source instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Melvibex.PCLController;
using Xamarin.Forms;

namespace AirComixPCL
{
    public abstract class AirComixDataSource : IProgress<float>
    {
        /// <summary>
        /// Static and keyed by refresh token, so only one refresh of a given token runs at a time
        /// across all instances.
        /// </summary>
        private static NamedLocker<string> tokenLocker = new NamedLocker<string>();

        /// <summary>
        /// Set only through Report, which ProgressStream calls because ResumeStream passes this
        /// object as its IProgress&lt;float&gt;.
        /// </summary>
        protected float downloadProgress = 0;
        public virtual float DownloadProgress => downloadProgress;

        public void Report(float value)
        {
            downloadProgress = value;
        }

        public abstract Task<AirComixFolder> GetFolder(AirComixBookmark bookmark, CancellationToken token);
        public abstract Task<bool> GetFile(AirComixBookmark bookmark, string remotePath, string localPath, CancellationToken token);

        /// <summary>
        /// The default returns false without touching any file; sources that can continue a partial
        /// download override it.
        /// </summary>
        public virtual Task<bool> ResumeDownload(AirComixBookmark bookmark, string remotePath, string resumePath,
            string localPath, CancellationToken token)
        {
            // default implemetation
            return Task.FromResult(false);
        }

        /// <summary>
        /// Status 416 on a resume request is taken to mean the resume file already holds
        /// everything, so it is moved to localPath and true is returned. Any other status returns
        /// false and leaves both paths alone.
        /// </summary>
        protected bool AlreadyDownloaded(HttpResponseMessage response, string resumePath, string localPath)
        {
            if (response.StatusCode == System.Net.HttpStatusCode.RequestedRangeNotSatisfiable)
            {
                PCLFile.MoveFile(resumePath, localPath);
                return true;
            }
            return false;
        }

        // Token이 유효하면, 그냥 반환
        // Token이 유효하지 않으면, Token을 갱신하고 반환 (RefreshToken)
        // Token을 갱신 실패하면, null 반환

        public async Task<string> GetAccessToken(AirComixBookmark bookmark, CancellationToken ct)
        {
            OAuthToken value = TokenStorage.Get(bookmark.UserName);

            // A token that is not yet due is returned as-is, without locking or network work.
            if (!value.TimeToRefresh())
            {
                return value.access_token;
            }
            
            var lockRoot = value.refresh_token; 
            // TryEnter does not wait: a caller that finds the same refresh token already being
            // refreshed gets null instead of the new token.
            if (!tokenLocker.TryEnter(lockRoot))
            {
                return null;
            }
            
            try
            {
                value = await RefreshToken(value.refresh_token, ct);
                // A null result or one without a refresh token removes the stored entry, so later
                // calls no longer find the old token.
                if (value == null || value.refresh_token == null)
                {
                    TokenStorage.Remove(bookmark.UserName);
                    return null;
                }

                TokenStorage.Add(bookmark.UserName, value);
                return value.access_token;
            }
            finally
            {
                // Released in finally so an exception or cancellation during the refresh cannot
                // leave this token name locked forever.
                tokenLocker.Exit(lockRoot);
            }
        }

        /// <summary>
        /// The default returns null, which GetAccessToken treats as a failed refresh and removes
        /// the stored token.
        /// </summary>
        public virtual Task<OAuthToken> RefreshToken(string refreshToken, CancellationToken token)
        {
            return Task.FromResult((OAuthToken) null);
        }
        
        public virtual bool SupportThumbnail()
        {
            return true;
        }

        public virtual bool SupportDelete()
        {
            return false;
        }

        public virtual bool SupportDownload(AirComixBookmark bookmark)
        {
            return true;
        }
        
        public virtual bool SupportZipFolder()
        {
            return false;
        }

        /// <summary>
        /// Lists remotePath as a child folder through AirComixController.GetFolder and downloads
        /// the first supported image, in listing order, to localPath. It returns false for zip
        /// directories, a null listing, no image, or any exception, which is logged.
        /// </summary>
        public virtual async Task<bool> GetThumbnail(AirComixBookmark bookmark, string remotePath, string localPath, CancellationToken token)
        {
            try
            {
                if (AirComixPath.IsZipDir(remotePath))
                {
                    return false;
                }

                AirComixBookmark childBookmark = bookmark.ChangeCurrent(remotePath);
                var folder = await AirComixController.GetFolder(childBookmark, token);

                if (folder == null)
                {
                    return false;
                }
                    
                foreach (var file in folder.Files)
                {
                    if (AirComixPath.IsSupportedImageFile(file))
                    {
                        // E.g. remotePath "/a" and file "001.jpg" request "/a/001.jpg".
                        return await GetFile(childBookmark, remotePath + "/" + file, localPath, token);
                    }
                }
            }
            catch (System.Exception e)
            {
                PCLLogger.WriteLog(e.ToString());
            }
            return false;
        }
        
        /// <summary>
        /// Length can throw on network streams that cannot seek; 0 here means the size is unknown.
        /// </summary>
        protected long TryGetRemoteStreamLength(Stream remoteStream)
        {
            try
            {
                return remoteStream.Length;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// A sizeHint of 0 falls back to the stream's own length. The free-space check runs only
        /// when a positive size is known; if space is short, a toast is shown and nothing is
        /// written.
        /// </summary>
        protected async Task<bool> ResumeStream(Stream stream, string resumePath, string localPath, long sizeHint, CancellationToken token)
        {
            if (sizeHint == 0)
            {
                sizeHint = TryGetRemoteStreamLength(stream);
            }

            if (sizeHint > 0)
            {
                if (!PCLUtil.CheckFreespace(sizeHint))
                {
                    DependencyService.Get<IRealDevice>().ShowToast(PCLLocal.GetString("ALERT_DOWNLOAD_FREESPACE"), false, true);
                    return false;
                }
            }

            using (ProgressStream progress = new ProgressStream(stream, this, sizeHint))
            {
                // Opening in append mode keeps bytes from earlier attempts at resumePath, so the
                // copy continues after them.
                using (Stream outputStream = PCLFile.CreateOrAppend(resumePath))
                {
                    // Copies in 32768-byte chunks; each read goes through ProgressStream, which
                    // updates DownloadProgress.
                    await progress.CopyToAsync(outputStream, 32768, token).ConfigureAwait(false);
                }

                // A cancelled transfer stays at resumePath and is not moved, so it can be
                // continued later.
                if (token.IsCancellationRequested)
                {
                    return false;
                }

                PCLFile.MoveFile(resumePath, localPath);
                return true;
            }
        }

        /// <summary>
        /// Writes into a fresh temp file and moves it to localPath only after a complete,
        /// uncancelled copy, so localPath never receives a partial file. Null stream, early
        /// cancellation or no temp name return false.
        /// </summary>
        protected async Task<bool> DownloadStream(Stream stream, string localPath, CancellationToken token)
        {
            string tempFilePath = null;
            try
            {
                if (stream == null)
                {
                    return false;
                }

                if (token.IsCancellationRequested)
                {
                    return false;
                }
                tempFilePath = PCLFile.GetTempFileName();

                if (tempFilePath == null)
                {
                    return false;
                }

                using (Stream outputStream = PCLFile.CreateOrOverwrite(tempFilePath))
                {
                    await stream.CopyToAsync(outputStream, 32768, token).ConfigureAwait(false);
                }

                if (token.IsCancellationRequested)
                {
                    return false;
                }

                PCLFile.MoveFile(tempFilePath, localPath);
                // Clearing the path stops the finally block from deleting the file that was just
                // moved into place.
                tempFilePath = null;
                return true;
            }
            finally
            {
                if (tempFilePath != null)
                {
                    PCLFile.DeleteFile(tempFilePath);
                }
            }
        }
    }
}
