/*
 * A bindable pager view that carries data for a left, center and right page plus three commands,
 * and turns its scroll, page-swap and capture calls into events. ScrollTo, SwapLeftPage,
 * SwapRightPage and Capture only raise their events, so nothing happens unless a handler is
 * attached. The constructor binds each command property to the property of the same name on the
 * BindingContext. A context object that exposes TappedCommand, PageMovedCommand and
 * DragStartedCommand therefore supplies them without any explicit binding in markup.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace AirComixForms
{
    public class AirComixPagerForms : View
    {
		public static readonly BindableProperty LeftPageProperty =
			BindableProperty.Create(nameof(LeftPage), typeof(AirComixPagerBinding), typeof(AirComixPagerForms));
		public static readonly BindableProperty CenterPageProperty =
			BindableProperty.Create(nameof(CenterPage), typeof(AirComixPagerBinding), typeof(AirComixPagerForms));
		public static readonly BindableProperty RightPageProperty =
			BindableProperty.Create(nameof(RightPage), typeof(AirComixPagerBinding), typeof(AirComixPagerForms));

        public static readonly BindableProperty TappedCommandProperty =
            BindableProperty.Create(nameof(TappedCommand), typeof(ICommand), typeof(AirComixPagerForms));
        public static readonly BindableProperty PageMovedCommandProperty =
            BindableProperty.Create(nameof(PageMovedCommand), typeof(ICommand), typeof(AirComixPagerForms));
        public static readonly BindableProperty DragStartedCommandProperty =
            BindableProperty.Create(nameof(DragStartedCommand), typeof(ICommand), typeof(AirComixPagerForms));

		public AirComixPagerBinding LeftPage
		{
			get => (AirComixPagerBinding)GetValue(LeftPageProperty);
			set => SetValue(LeftPageProperty, value);
		}

		public AirComixPagerBinding CenterPage
		{
			get => (AirComixPagerBinding)GetValue(CenterPageProperty);
			set => SetValue(CenterPageProperty, value);
		}

		public AirComixPagerBinding RightPage
		{
			get => (AirComixPagerBinding)GetValue(RightPageProperty);
			set => SetValue(RightPageProperty, value);
		}

        /// <summary>
        /// The payload is the target position and whether to animate. Only ScrollTo raises this
        /// event.
        /// </summary>
        public event EventHandler<(int, bool)> ScrollToRequested;

        public AirComixPagerForms()
        {
            // The binding path equals the property name, so the command is picked up as soon as a
            // BindingContext with a matching property is set.
            this.SetBinding(TappedCommandProperty, nameof(TappedCommand));
            this.SetBinding(PageMovedCommandProperty, nameof(PageMovedCommand));
            this.SetBinding(DragStartedCommandProperty, nameof(DragStartedCommand));
        }

		public void ScrollTo(int position, bool animation)
		{
			ScrollToRequested?.Invoke(this, (position, animation));
		}

        /// <summary>
        /// The argument is a slot index: 0 for the left page and 2 for the right. Slot 1 is never
        /// raised here.
        /// </summary>
        public event EventHandler<int> SwapPageRequested;

        public void SwapLeftPage()
        {
			SwapPageRequested?.Invoke(this, 0);
		}

		public void SwapRightPage()
		{
			SwapPageRequested?.Invoke(this, 2);
		}

        public event EventHandler<string> CaptureRequested;

        /// <summary>
        /// Only forwards the path. Writing any file is left to whatever handles CaptureRequested.
        /// </summary>
        public void Capture(string path)
        {
            CaptureRequested?.Invoke(this, path);
        }

        public ICommand TappedCommand
        {
            get => (ICommand)GetValue(TappedCommandProperty);
            set => SetValue(TappedCommandProperty, value);
        }

        public ICommand PageMovedCommand
        {
            get => (ICommand)GetValue(PageMovedCommandProperty);
            set => SetValue(PageMovedCommandProperty, value);
        }

        public ICommand DragStartedCommand
        {
            get => (ICommand)GetValue(DragStartedCommandProperty);
            set => SetValue(DragStartedCommandProperty, value);
        }
    }
}
