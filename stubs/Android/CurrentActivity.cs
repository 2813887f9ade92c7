// Stand-in for Plugin.CurrentActivity, which is not served here: once initialised it reports the activity in front,
// as the plugin learns it from the activity lifecycle.
using System.Linq;
using Android.App;
using Android.OS;

namespace Plugin.CurrentActivity
{
    public interface ICurrentActivity
    {
        Activity Activity { get; }
        void Init(Activity activity, Bundle bundle);
    }

    public static class CrossCurrentActivity
    {
        public static ICurrentActivity Current { get; } = new CurrentActivityImplementation();

        class CurrentActivityImplementation : ICurrentActivity
        {
            bool initialized;

            public Activity Activity => initialized ? AndroidHost.Activities.LastOrDefault(a => !a.IsFinishing) : null;

            public void Init(Activity activity, Bundle bundle) => initialized = true;
        }
    }
}
