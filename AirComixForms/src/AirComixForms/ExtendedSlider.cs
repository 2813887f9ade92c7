/*
 * Slider with a TouchUp event that fires only when something calls OnTouchUp.
 */
using System;

namespace AirComixForms
{
    public class ExtendedSlider : Xamarin.Forms.Slider
    {
		public event EventHandler TouchUp;

		public void OnTouchUp(EventArgs e)
		{
			TouchUp?.Invoke(this, e);
		}

		public ExtendedSlider()
        {
        }
    }
}
