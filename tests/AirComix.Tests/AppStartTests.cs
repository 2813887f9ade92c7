using System.IO;
using System.Reflection;
using AirComixForms;
using AirComixPCL;
using Melvibex.PCLController;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace AirComix.Tests
{
    public class AppStartTests
    {
        /// <summary>
        /// Started as Android starts it (MainActivity created and brought to the front), the app shows the Recent tab
        /// with translated tab titles, and AppStarted has run: the app's folders exist and the Recent page's buttons,
        /// locked until AppStarted ends, are free.
        /// </summary>
        [Fact]
        public void MainActivityStartsTheAppOnTheRecentTab()
        {
            User.Start();

            Assert.IsType<App>(Xamarin.Forms.Application.Current);
            Assert.Equal(new[] { "Recent", "Servers", "Local", "Downloads", "Settings" }, Screen.Tabs);
            var page = Assert.IsType<BookmarkPage>(User.FirstPage);
            Assert.Equal("Recent", Screen.Title(page));
            Assert.True(Directory.Exists(AirComixPath.ThumbnailFolder));
            Assert.True(Directory.Exists(AirComixPath.BookmarkFolder));
            var buttons = (BitLocker)typeof(AirComixPage).GetField("buttonLocker", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
            Assert.False(buttons.Locked);
        }
    }
}
