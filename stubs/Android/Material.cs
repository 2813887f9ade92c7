// Stand-in for Google Material's bottom navigation (Xamarin.Google.Android.Material), which Android needs and is not
// served here: the tab bar, its menu view and item views as plain views, and the reselect event.
using System;
using Android.Content;

namespace Google.Android.Material.Navigation
{
    public class NavigationBarView : global::Android.Widget.FrameLayout
    {
        public NavigationBarView(Context context) : base(context) { }

        public event EventHandler<ItemReselectedEventArgs> ItemReselected;

        public class ItemReselectedEventArgs : EventArgs { }
    }
}

namespace Google.Android.Material.BottomNavigation
{
    public class BottomNavigationView : Navigation.NavigationBarView
    {
        public BottomNavigationView(Context context) : base(context) { }
    }

    public class BottomNavigationMenuView : global::Android.Views.ViewGroup
    {
        public BottomNavigationMenuView(Context context) : base(context) { }
    }

    public class BottomNavigationItemView : global::Android.Widget.FrameLayout
    {
        public BottomNavigationItemView(Context context) : base(context) { }
    }
}
