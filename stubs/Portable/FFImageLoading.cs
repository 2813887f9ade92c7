// Stand-in for the portable part of FFImageLoading (Xamarin.FFImageLoading), which is not served here: the types
// the shared code and the Android head name. The loading itself lives in the Android stand-in (stubs/Android).
using System;

namespace FFImageLoading
{
    [AttributeUsage(AttributeTargets.All)]
    public sealed class PreserveAttribute : Attribute
    {
        public bool AllMembers { get; set; }
    }
}

namespace FFImageLoading.Work
{
    public enum ImageSource { Filepath }
}

namespace FFImageLoading.Cache
{
    public enum CacheType { All, None }
}

namespace FFImageLoading.Transformations
{
    public enum CornerTransformType { LeftCut, RightCut }
}
