namespace AirComixForms
{
    public static class Helper
    {
        /// <summary>
        /// The title of the book a reader page shows.
        /// </summary>
        public static string GetTitle(BookPage page)
        {
            return (page.BindingContext as BookViewModel)?.BookTitle;
        }
    }
}
