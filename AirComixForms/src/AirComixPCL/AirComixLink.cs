/*
 * Holds pending navigation targets in static fields shared by all callers. ToBookmark sets a
 * destination and clears any volume and link. CheckNext then yields one child step at a time from
 * the root toward it, and IsTarget copies reading state onto the matching bookmark and consumes
 * the destination.
 */
namespace AirComixPCL
{
    public static class AirComixLink
    {
        private static AirComixBookmark toBookmark;
        private static AirComixBookmark toVolume;
        private static AirComixBookmark toLink;

        public static void ToLink(AirComixBookmark bookmark)
        {
            toLink = bookmark;
        }

        public static void ToBookmark(AirComixBookmark bookmark)
        {
            toBookmark = bookmark;
            toVolume = null;
            toLink = null;
        }


        public static void ToVolume(AirComixBookmark bookmark)
        {
            toVolume = bookmark;
        }

        /// <summary>
        /// A null bookmark starts at the root of the target's source. Otherwise the next path
        /// component of the target past bookmark.Current becomes the child, and an empty component
        /// ends the walk with null.
        /// </summary>
        public static AirComixBookmark CheckNext(AirComixBookmark bookmark)
        {
            if (toBookmark == null)
            {
                return null;
            }

            if (bookmark == null)
            {
                return toBookmark.ChangeCurrent(""); // = root
            }

            string nextDir = AirComixPath.FirstPathComponent(AirComixPath.RemoveFirstPathComponent(toBookmark.Current, bookmark.Current));

            if (string.IsNullOrEmpty(nextDir))
            {
                return null;
            }

            return bookmark.Child(nextDir);
        }

        public static AirComixBookmark CheckVolume()
        {
            return toVolume;
        }

        public static AirComixBookmark CheckLink()
        {
            return toLink;
        }

        /// <summary>
        /// A match copies ReadingDirection and Position onto the given bookmark and clears the
        /// target, so it fires only once.
        /// </summary>
        public static bool IsTarget(AirComixBookmark bookmark)
        {
            if (toBookmark == null || toBookmark.Current != bookmark.Current)
            {
                return false;
            }

            bookmark.ReadingDirection = toBookmark.ReadingDirection;
            bookmark.Position = toBookmark.Position;
            toBookmark = null;

            return true;
        }

        /// <summary>
        /// A pending link alone does not count here.
        /// </summary>
        public static bool Has()
        {
            return toBookmark != null || toVolume != null;
        }
            
    }
}
