/*
 * Gates a fullscreen ad shown through the IFullscreenBanner that DependencyService returns. Start
 * must run first, because until then ironsrc is null and ShowTime always yields false. An ad shows
 * only after three earlier gated checks and more than 120 minutes since the last shown time, and
 * both values are persisted through PCLSaver.
 */
using System.Threading.Tasks;
using Xamarin.Forms;
using Melvibex.PCLController;
using System;

namespace AirComixForms
{
    public static class ShowMeTheMoney
    {
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1802:UseLiteralsWhereAppropriate")]
        //avoid direct access to IironSource
        private static IFullscreenBanner ironsrc;        
        /// <summary>
        /// Loaded once when the class initialises, defaulting to 0 when nothing is saved.
        /// </summary>
        private static int adCounter = PCLSaver.LoadObject<int>("AdCounter", 0);
        private static DateTime lastAdTime = DateTime.MinValue;

        /// <summary>
        /// Reading this has side effects: while the counter is below 3, each read adds one, saves
        /// it and returns false. Traced: 0, 1 and 2 give false three times, and from 3 on only the
        /// time check decides, since nothing here resets the counter.
        /// </summary>
        private static bool TimeToShow
        {
            get
            {
                if (AdCounter < 3)
                {
                    AdCounter += 1;
                    return false;
                }
                if ((DateTime.Now - LastAdTime).TotalMinutes > (120))
                {
                    return true;
                }
                return false;
            }
        }

        private static int AdCounter
        {
            get { return adCounter; }
            set
            {
                adCounter = value;
                PCLSaver.SaveObject("AdCounter", adCounter);
            }
        }

        private static DateTime LastAdTime
        {
            get
            {
                // On first read this loads the saved time; when none exists it stores now, so a
                // fresh install waits more than 120 minutes before its first ad.
                if (lastAdTime == DateTime.MinValue)
                {
                    lastAdTime = PCLSaver.LoadObject("LastAdTime2", DateTime.Now);
                    PCLSaver.SaveObject("LastAdTime2",lastAdTime);
                }
                return lastAdTime; 
            }
            set
            {
                lastAdTime = value;
                PCLSaver.SaveObject("LastAdTime2", lastAdTime);
            }
        }

        private static void ResetTime()
        {
            LastAdTime = DateTime.Now;
        }

        public static void Start()
        {
            ironsrc = DependencyService.Get<IFullscreenBanner>();
            if (ironsrc != null) {ironsrc.Start();}
        }
        
        public static Task<bool> ShowTime()
        {
            ironsrc?.TryReload(false);

            // TimeToShow is evaluated first, so the counter advances even when the banner is
            // missing or not ready.
            if (TimeToShow && ironsrc != null && ironsrc.Ready())
            {
                // The time is reset before showing, so a failed show still starts a new 120-minute
                // wait.
                ResetTime();
                return ironsrc.ShowTime();
            }
            return Task.FromResult(false);
        }
    }
}
