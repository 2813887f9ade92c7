/*
 * Shared app colors: a light gray toolbar, a blue main accent and a 50% transparent black, all
 * held in static fields that can be reassigned.
 */
using Xamarin.Forms;
using AirComixPCL;
using Melvibex.PCLController;

namespace AirComixForms
{
    public static class AirComixColor
    {
		public static Color Toolbar = Color.FromRgb(247, 247, 247);
		public static Color MainColor = Color.FromRgb(40, 175, 219);
		public static Color TransBlack = Color.FromRgba(0, 0, 0, 0.50f);
    }
}
