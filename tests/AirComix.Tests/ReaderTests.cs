using System;
using System.IO;
using System.Linq;
using AirComixForms;
using AirComixForms.Droid;
using AirComixPCL;
using Android.Graphics.Drawables;
using Melvibex.PCLController;
using Plugin.CurrentActivity;
using SkiaSharp;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace AirComix.Tests
{
    /// <summary>
    /// The reader (BookPage) on an AirComix server stand-in of its own: the comics tree, plus a long book, a book with a
    /// two-page spread (red | blue), and a book the toolbar test changes.
    /// </summary>
    public sealed class ReaderTests : IDisposable
    {
        static string S(string key) => PCLLocal.GetString(key);
        static readonly string Comics = Path.Combine(Environment.GetEnvironmentVariable("AIRCOMIX_DATA"), "reader");
        readonly AirComixServer.Server server;

        public ReaderTests()
        {
            if (!Directory.Exists(Comics))
            {
                RealServers.MakeTree(Comics);
                for (int i = 0; i < 10; i++)
                    Write($"Long/{i + 1:D3}.png", RealServers.Pages[i % 3]);
                Write("Pictures/001.png", Png(32, 16));
                RealServers.Book(Path.Combine(Comics, "Toolbar"));
            }
            server = new AirComixServer.Server(Comics);
            server.Start();
        }

        public void Dispose() => server.Dispose();

        static void Write(string path, byte[] bytes)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(Comics, path)));
            File.WriteAllBytes(Path.Combine(Comics, path), bytes);
        }

        /// <summary>A PNG whose left half is red and right half blue.</summary>
        static byte[] Png(int width, int height)
        {
            using var bitmap = new SKBitmap(width, height);
            using (var canvas = new SKCanvas(bitmap))
            {
                canvas.Clear(SKColors.Red);
                canvas.DrawRect(width / 2, 0, width - width / 2, height, new SKPaint { Color = SKColors.Blue });
            }
            return bitmap.Encode(SKEncodedImageFormat.Png, 100).ToArray();
        }

        static BookViewModel Book => User.Page.BindingContext as BookViewModel;
        static CarouselView Pager => Screen.Elements(User.Page).OfType<CarouselView>().First();
        static AirComixView PageView => Screen.Elements(User.Page).OfType<AirComixView>().First();
        static ImageViews.Photo.PhotoView Photo => ((AirComixViewRenderer)Platform.GetRenderer(PageView)).Control;
        static readonly double density = Xamarin.Essentials.DeviceDisplay.MainDisplayInfo.Density;

        /// <summary>Adds a server on this test's stand-in and opens it.</summary>
        void AddAndOpen(string name)
        {
            ServerTests.AddUrlServer(name, server.Port);
            ServerTests.OpenServer(name);
        }

        /// <summary>Taps rows one after another: folders, then a book, whose first page the reader binds.</summary>
        static void Go(params string[] rows)
        {
            foreach (var row in rows)
            {
                User.TapRow(row);
                User.WaitFor(() => Book?.CenterPageBinding != null || Screen.Title(User.Page) == row);
            }
        }

        static void SwipeTo(object item)
        {
            Pager.Position = Book.Pages.IndexOf((AirComixForms.Page)item);
            User.Settle();
        }

        /// <summary>A tap on the page at (x, y) in dp, as PhotoView reports it (in pixels).</summary>
        static void Tap(double x, double y)
        {
            Photo.PerformViewTap((float)(x * density), (float)(y * density));
            User.Settle();
        }

        /// <summary>The page shown: its size and the colours at the middle of its left and right edges.</summary>
        static (int, int, SKColor, SKColor) Shown()
        {
            var bitmap = (Photo.Drawable as BitmapDrawable)?.Bitmap;
            if (bitmap == null) return default;
            using var png = new MemoryStream();
            bitmap.Compress(Android.Graphics.Bitmap.CompressFormat.Png, 100, png);
            using var sk = SKBitmap.Decode(png.ToArray());
            return (sk.Width, sk.Height, sk.GetPixel(0, sk.Height / 2), sk.GetPixel(sk.Width - 1, sk.Height / 2));
        }

        static SKColor Colour(byte[] png)
        {
            using var bitmap = SKBitmap.Decode(png);
            return bitmap.GetPixel(0, 0);
        }

        [Fact]
        public void OpensAFolderBookAndAZipBookAndStreamsTheirPages()
        {
            AddAndOpen("Reader books");
            Go("Long");
            var book = ServerTests.Saved("Reader books").Child("Long");
            Assert.Same(User.Page, User.Shell.Navigation.ModalStack.Single());
            Assert.Equal("Long", Book.BookTitle);
            Assert.Equal("01 / 10", Book.CurrentPosition);
            // Right to left by default: the next page lies on the left.
            Assert.Equal(book.ImagePathAtIndex(0), Book.CenterPageBinding.Path1);
            Assert.Equal(AirComixPageSize.One, Book.CenterPageBinding.Size);
            Assert.Equal(book.ImagePathAtIndex(1), Book.LeftPageBinding.Path1);
            Assert.Null(Book.RightPageBinding);
            // Four pages load at once, streaming fetches up to six ahead.
            User.WaitFor(() => File.Exists(book.ImagePathAtIndex(6)));
            Assert.Equal(RealServers.Pages[6 % 3], File.ReadAllBytes(book.ImagePathAtIndex(6)));
            Assert.False(File.Exists(book.ImagePathAtIndex(7)));

            ServerTests.OpenServer("Reader books");
            Go(RealServers.GroupFolder, "#1 第1巻.zip");
            var zip = ServerTests.Saved("Reader books").Child(RealServers.Archive);
            Assert.Equal("1 / 3", Book.CurrentPosition);
            Assert.Equal(zip.ImagePathAtIndex(0), Book.CenterPageBinding.Path1);
            Assert.Equal(zip.ImagePathAtIndex(1), Book.LeftPageBinding.Path1);
            Assert.Equal(RealServers.Pages, Enumerable.Range(0, 3).Select(i => File.ReadAllBytes(zip.ImagePathAtIndex(i))));
        }

        [Fact]
        public void TurnsPagesBySwipeTapsAndTheSlider()
        {
            AirComixOption.VerticalTouchRegion = 0;
            try
            {
                AddAndOpen("Reader pages");
                Go(RealServers.SeriesFolder, "vol 1");
            }
            finally
            {
                AirComixOption.VerticalTouchRegion = 3;
            }
            SwipeTo(Book.LeftPage);
            Assert.Equal(2, Book.CurrentPage);
            // Zones of 80 dp on the 360 x 640 dp screen; right to left, the left side is the next page.
            Tap(30, 320);
            Assert.Equal(3, Book.CurrentPage);
            Tap(330, 320);
            Assert.Equal(2, Book.CurrentPage);
            Tap(180, 30);
            Assert.Equal(1, Book.CurrentPage);
            Tap(180, 600);
            Assert.Equal(2, Book.CurrentPage);
            Tap(180, 320);
            Assert.False(Book.ShowToolbar);
            Tap(180, 320);
            Assert.True(Book.ShowToolbar);

            var slider = Screen.Elements(User.Page).OfType<Slider>().Single(s => s.Maximum == 3);
            slider.Value = 3;
            ((ISliderController)slider).SendDragCompleted();
            User.Settle();
            Assert.Equal("3 / 3", Book.CurrentPosition);
            Assert.EndsWith("/2", Book.CenterPageBinding.Path1);
        }

        /// <summary>Past the last page the reader asks (0), moves on (1) or stays (AXVol.NOTMOVE).</summary>
        [Fact]
        public void PagingPastTheEndFollowsTheVolumeOption()
        {
            AddAndOpen("Reader ends");
            Go(RealServers.SeriesFolder, "vol 1");
            var slider = Screen.Elements(User.Page).OfType<Slider>().Single(s => s.Maximum == 3);
            slider.Value = 3;
            ((ISliderController)slider).SendDragCompleted();
            User.Settle();
            try
            {
                AirComixOption.VolumeOption = AXVol.NOTMOVE;
                SwipeTo(Book.LeftPage);
                Assert.Equal(("vol 1", 3), (Book.BookTitle, Book.CurrentPage));

                AirComixOption.VolumeOption = 0;
                User.Answer(S("no"));
                SwipeTo(Book.LeftPage);
                Assert.Equal(S("ALERT_NEXT_VOLUME"), Dialogs.Last);
                Assert.Equal(("vol 1", 3), (Book.BookTitle, Book.CurrentPage));
                User.Answer(S("yes"));
                SwipeTo(Book.LeftPage);
                User.WaitFor(() => Book?.BookTitle == "vol 2" && Book.CenterPageBinding != null);
                Assert.Equal(1, Book.CurrentPage);

                // Backwards without asking: the previous volume opens at its last page.
                AirComixOption.VolumeOption = 1;
                SwipeTo(Book.RightPage);
                User.WaitFor(() => Book?.BookTitle == "vol 1" && Book.CenterPageBinding != null);
                Assert.Equal(3, Book.CurrentPage);
                Assert.Same(User.Page, User.Shell.Navigation.ModalStack.Single());
            }
            finally
            {
                AirComixOption.VolumeOption = 0;
            }
        }

        /// <summary>
        /// Left to right, from page 2 of Long to the next volume (Pictures) and back: the volume left is put away with its
        /// position, which the reader restores, and the volume opened streams its pages.
        /// </summary>
        [Fact]
        public void TheToolbarMovesToTheNextAndPreviousVolume()
        {
            AddAndOpen("Reader volumes");
            Go("Long");
            User.Press("DirButtonClicked");
            SwipeTo(Book.RightPage);
            User.Answer(S("yes"));
            User.Press("NextBookButtonClicked");
            User.WaitFor(() => Book?.BookTitle == "Pictures" && Book.CenterPageBinding != null);
            Assert.Equal(S("ALERT_NEXT_VOLUME"), Dialogs.Last);

            User.Answer(S("yes"));
            User.Press("PrevBookButtonClicked");
            User.WaitFor(() => Book?.BookTitle == "Long" && Book.CenterPageBinding != null);
            Assert.Equal(2, Book.CurrentPage);
            Assert.Same(User.Page, User.Shell.Navigation.ModalStack.Single());
            User.WaitFor(() => File.Exists(ServerTests.Saved("Reader volumes").Child("Long").ImagePathAtIndex(7)));
        }

        [Fact]
        public void TheToolbarSetsBrightnessRotationDirectionAndAutoTrim()
        {
            AddAndOpen("Reader settings");
            Go(RealServers.SeriesFolder, "vol 1");
            var window = CrossCurrentActivity.Current.Activity.Window;
            var brightness = Screen.Elements(User.Page).OfType<Slider>().Single(s => s.Maximum == 1);
            brightness.Value = 0.5;
            Assert.Equal((0.5f, 0.5f), (window.Attributes.ScreenBrightness, AirComixOption.ScreenBrightness));
            brightness.Value = 0;
            Assert.Equal(-1, window.Attributes.ScreenBrightness);

            // The phone is upright (rotation 0): the lock keeps it in portrait.
            User.Press("RotationButtonClicked");
            Assert.Equal(Android.Content.PM.ScreenOrientation.Portrait, CrossCurrentActivity.Current.Activity.RequestedOrientation);
            Assert.True(AirComixOption.RotationLocked);
            User.Press("RotationButtonClicked");
            Assert.Equal(Android.Content.PM.ScreenOrientation.Unspecified, CrossCurrentActivity.Current.Activity.RequestedOrientation);

            // Left to right, the next page lies on the right.
            User.Press("DirButtonClicked");
            Assert.EndsWith("/1", Book.RightPageBinding.Path1);
            Assert.Null(Book.LeftPageBinding);

            User.Press("AutoTrimClicked");
            Assert.True(AirComixOption.UseAutoTrim);
            Assert.Equal("border.png", Book.BorderIcon);
            User.Press("AutoTrimClicked");
            Assert.False(AirComixOption.UseAutoTrim);
        }

        [Fact]
        public void TheToolbarSharesThePageAndRefreshesFromTheServer()
        {
            AddAndOpen("Reader share");
            Go("Toolbar");
            var shared = User.Printed(() => User.Press("ShareButtonClicked")).Split("[share] ")[1].Trim();
            Assert.Equal(RealServers.Pages[0], File.ReadAllBytes(shared));

            Write("Toolbar/001.png", RealServers.Pages[2]);
            User.Press("RefreshButtonClicked");
            Assert.Equal(RealServers.Pages[2], File.ReadAllBytes(ServerTests.Saved("Reader share").Child("Toolbar").ImagePathAtIndex(0)));
        }

        [Fact]
        public void TheRendererShowsHalvesOfASpreadUntrimmedAndMergedPages()
        {
            AddAndOpen("Reader renderer");
            // Auto-trim leaves a page under 200 px as it is.
            AirComixOption.UseAutoTrim = true;
            try
            {
                Go("Pictures");
                Assert.IsType<AirComixViewRenderer>(Platform.GetRenderer(PageView));
                // Right to left, a spread's right half comes first.
                User.WaitFor(() => Shown() == (16, 16, SKColors.Blue, SKColors.Blue));
                SwipeTo(Book.LeftPage);
                User.WaitFor(() => Shown() == (16, 16, SKColors.Red, SKColors.Red));
            }
            finally
            {
                AirComixOption.UseAutoTrim = false;
            }

            // Turned sideways, the reader puts two pages side by side: right to left, the first on the right.
            ServerTests.OpenServer("Reader renderer");
            Go(RealServers.SeriesFolder, "vol 1");
            User.Page.Layout(new Rectangle(0, 0, 640, 360));
            var (first, second) = (Colour(RealServers.Pages[0]), Colour(RealServers.Pages[1]));
            User.WaitFor(() => Shown() == (32, 16, second, first));
            Assert.Equal(AirComixPageSize.Two, Book.CenterPageBinding.Size);
        }
    }
}
