/*
 * Holds pending navigation targets in static fields: a bookmark to walk to, a volume and a link.
 * ToBookmark starts a new walk and clears the other two. Screens call CheckNext step by step and
 * IsTarget at the end, which consumes the target.
 */
using Melvibex.PCLController;

namespace AirComixPCL
{
	public static class AirComixLink
	{
		static AirComixBookmark toBookmark = null;
		static AirComixBookmark toVolume = null;
		static AirComixBookmark toLink = null;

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
		/// Returns the next child on the way: with target a/b/c and current a, the remainder is b/c
		/// and the child is b. A null bookmark starts from the root, and null means no step is
		/// left.
		/// </summary>
		public static AirComixBookmark CheckNext(AirComixBookmark bookmark)
		{
			if (toBookmark == null) return null;
			if (bookmark == null) return toBookmark.ChangeCurrent("");

			string next = AirComixPath.RemoveFirstPathComponent(toBookmark.Current, bookmark.Current);
			string nextComponent = AirComixPath.FirstPathComponent(next);
			if (string.IsNullOrEmpty(nextComponent)) return null;

			return bookmark.Child(nextComponent);
		}

		public static AirComixBookmark CheckVolume()
		{
			return toVolume;
		}

		public static AirComixBookmark CheckLink()
		{
			return toLink;
		}

		public static bool IsTarget(AirComixBookmark bookmark)
		{
			if (toBookmark == null) return false;
			if (toBookmark.Current != bookmark.Current) return false;
			bookmark.ReadingDirection = toBookmark.ReadingDirection;
			bookmark.Position = toBookmark.Position;
			toBookmark = null;
			return true;
		}

		public static bool Has()
		{
			return toBookmark != null || toVolume != null;
		}
	}
}
