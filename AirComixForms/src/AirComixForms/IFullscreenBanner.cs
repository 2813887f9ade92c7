using System.Threading.Tasks;

namespace AirComixForms
{
    /// <summary>
    /// A full-screen ad. Call Start first, then check Ready before awaiting ShowTime.
    /// </summary>
    public interface IFullscreenBanner
    {
        /**
         * Starts initialization.
         */
        void Start();

        /**
         * Returns whether the ad is ready.
         */
        bool Ready();

        /**
         * Check and reload the ad.
         */
        void TryReload(bool force = false);

        /**
         * Shows the ad.
         */
        Task<bool> ShowTime();
    }
}
