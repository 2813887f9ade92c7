using System;
using System.Collections;
using System.Linq;
using System.Threading;
using AirComixForms.Droid;
using Android.App;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;
using Xunit;
using Application = Xamarin.Forms.Application;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AirComix.Tests
{
    /// <summary>
    /// The app as a user has it: started once through MainActivity, as Android starts it, then driven through its
    /// screens (tabs, list rows, buttons, dialog answers) and read back from them.
    /// </summary>
    public static class User
    {
        static bool started;

        public static Shell Shell => (Shell)Application.Current.MainPage;
        public static Page Page => Screen.CurrentPage;
        public static string[] Rows => Screen.Rows(Page);

        /// <summary>The page the app showed when it had started.</summary>
        public static Page FirstPage { get; private set; }

        public static void Start()
        {
            if (!started)
            {
                // The first launch of a build shows the update notice.
                Dialogs.Answers.Enqueue("OK");
                AndroidHost.Launch<MainActivity>();
                started = true;
                Settle();
                FirstPage = Page;
            }
            Settle();
        }

        public static void Settle() => AndroidHost.Settle();

        /// <summary>Waits until the condition holds, settling between looks; fails after the timeout.</summary>
        public static void WaitFor(Func<bool> condition, int timeoutMs = 60000)
        {
            var end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out waiting");
                Thread.Sleep(50);
                Settle();
            }
        }

        /// <summary>Goes to a tab (0 Recent … 4 Option) and back to its first page.</summary>
        public static void Tab(int index)
        {
            Start();
            while (Shell.Navigation.ModalStack.Count > 0)
            {
                Shell.Navigation.PopModalAsync(false);
                Settle();
            }
            var tab = Shell.CurrentItem.Items[index];
            Shell.CurrentItem.CurrentItem = tab;
            Settle();
            if (tab.Navigation.NavigationStack.Count > 1)
            {
                tab.Navigation.PopToRootAsync(false);
            }
            Settle();
        }

        /// <summary>What the app prints (intents, browser, share, dialogs) while the action runs.</summary>
        public static string Printed(Action action)
        {
            var console = Console.Out;
            var output = new System.IO.StringWriter();
            Console.SetOut(output);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(console);
            }
            return output.ToString();
        }

        /// <summary>Answers the next dialogs, in order: a button label, or the text typed into a prompt.</summary>
        public static void Answer(params string[] answers)
        {
            foreach (var answer in answers)
            {
                Dialogs.Answers.Enqueue(answer);
            }
        }

        /// <summary>Taps the first row of the page's list whose shown text contains the given text.</summary>
        public static void TapRow(string text)
        {
            var list = Screen.Elements(Page).OfType<SelectableItemsView>().First();
            var items = ((IEnumerable)list.ItemsSource).Cast<object>().ToArray();
            var index = Array.FindIndex(Rows, row => row.Contains(text));
            Assert.True(index >= 0, $"no row shows \"{text}\": {string.Join(" / ", Rows)}");
            list.SelectedItem = items[index];
            Settle();
        }

        /// <summary>Types into the form field that shows this placeholder.</summary>
        public static void Type(string placeholder, string text)
        {
            Screen.Elements(Page).OfType<Entry>().First(e => e.Placeholder == placeholder).Text = text;
        }

        /// <summary>Presses the button in the cell of the first row whose shown text contains the given text.</summary>
        public static void PressInRow(string text)
        {
            var list = Screen.Elements(Page).OfType<ItemsView>().First();
            var items = ((IEnumerable)list.ItemsSource).Cast<object>().ToArray();
            var index = Array.FindIndex(Rows, row => row.Contains(text));
            Assert.True(index >= 0, $"no row shows \"{text}\": {string.Join(" / ", Rows)}");
            var cell = (Element)list.ItemTemplate.SelectDataTemplate(items[index], list).CreateContent();
            cell.Parent = list;
            cell.BindingContext = items[index];
            ((IButtonController)Screen.Elements(cell).OfType<IButtonController>().First()).SendClicked();
            Settle();
        }

        /// <summary>Pulls the page's list down to refresh it.</summary>
        public static void Pull()
        {
            Screen.Elements(Page).OfType<RefreshView>().First().IsRefreshing = true;
            Settle();
        }

        /// <summary>Presses the button of the page (or of a row's cell) that has this StyleId or text.</summary>
        public static void Press(string name, Element within = null)
        {
            var button = Screen.Elements(within ?? Page).Concat(Shell.GetTitleView(Page) is View title ? Screen.Elements(title) : new Element[0])
                .OfType<IButtonController>().Cast<Element>()
                .First(e => e.StyleId == name || (e as Button)?.Text == name);
            ((IButtonController)button).SendClicked();
            Settle();
        }
    }
}
