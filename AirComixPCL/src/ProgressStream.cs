/*
 * Wraps another stream, forwards every operation to it, and after each Read or Write reports moved
 * bytes divided by an expected size to an IProgress<float>. The size comes from a hint, else from
 * the inner stream's Length, else from a fixed large fallback. Disposing the wrapper also disposes
 * the inner stream.
 */
using System;
using System.IO;

namespace AirComixPCL
{
	public class ProgressStream : Stream
	{
        private IProgress<float> target;
        private Stream innerStream;
        private bool disposed;
        private long movedBytes;
        /// <summary>
        /// A double, so the progress division yields a fraction instead of an integer quotient.
        /// </summary>
        private double size;

        /// <summary>
        /// The flag makes repeated Dispose calls return at once, after the inner stream has been
        /// disposed on the first call.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
            if (disposed)
            {
                return;
            }
            target = null;
            innerStream?.Dispose();
            innerStream = null;
            disposed = true;
            base.Dispose(disposing);
		}

        /// <summary>
        /// Length may throw on streams without a known size; that is caught, and the finally step
        /// replaces any non-positive size with the fallback so the progress division never divides
        /// by zero. Example: hint 0 and Length 500 give size 500, and 250 bytes read report 0.5.
        /// </summary>
        private void CalculateSize(long sizeHint)
        {
            try
            {
                if (sizeHint > 0)
                {
                    size = sizeHint;
                    return;
                }
                else
                {
                    size = Length;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                if (size <= 0)
                {
                    size = 3000000000.0;	//かなりでっかいとき。実ファイルサイズがずれているとあとで調整
                }
            }
        }

        /// <summary>
        /// A null target is allowed and only turns reporting off; a null stream throws.
        /// </summary>
        public ProgressStream(Stream streamToReportOn, IProgress<float> target, long sizeHint = 0)
        {
            movedBytes = 0;
            this.target = target;
            if (streamToReportOn == null)
            {
                throw new ArgumentNullException("streamToReportOn");
            }
            innerStream = streamToReportOn;
            CalculateSize(sizeHint);
		}

        private void ReportCurrentProgress()
        {
            try
            {
                // Exceptions from the progress handler are swallowed so they cannot break the
                // transfer.
                target?.Report(currentProgress);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Not clamped, so it can go past 1 when more bytes move than the expected size.
        /// </summary>
        private float currentProgress
        {
            get
            {
                return (float)(movedBytes / size);
            }
        }

        public override bool CanRead
		{
			get
            {
                return innerStream.CanRead;
            }
		}

		public override bool CanSeek
		{
			get
            {
                return innerStream.CanSeek;
            }
		}

		public override bool CanWrite
		{
			get
            {
                return innerStream.CanWrite;
            }
		}

		public override void Flush()
		{
			innerStream.Flush();
		}

		public override long Length
		{
			get
            {
                return innerStream.Length;
            }
		}

		public override long Position
		{
            get
            {
                return innerStream.Position;
            }
			set
            {
                innerStream.Position = value;
            }
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
            int bytesRead = innerStream.Read(buffer, offset, count);
            // Also counts a zero-byte read at end of stream, which reports the same value again.
            movedBytes += bytesRead;
            ReportCurrentProgress();
            return bytesRead;
		}

		/// <summary>
		/// Seeking leaves movedBytes unchanged, so progress counts bytes transferred, not the
		/// stream position.
		/// </summary>
		public override long Seek(long offset, SeekOrigin origin)
		{
            return innerStream.Seek(offset, origin);
		}

		public override void SetLength(long value)
		{
			innerStream.SetLength(value);
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			innerStream.Write(buffer, offset, count);
            // Counts the requested count, since Write moves all of it or throws.
            movedBytes += count;
            ReportCurrentProgress();
		}
	}
}
