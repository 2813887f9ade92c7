/*
 * Builds the description of what a comic pager shows at the current, next and previous positions
 * of a bookmark. That description holds one or two image paths, whether the image is shown whole,
 * as a half, as a pair or as a tall webtoon strip, and which side a half is anchored to. Each
 * factory checks the global OriginalMode flag, then TwoPageMode, on AirComixController and
 * measures images with PCLImage. It returns null when an image it must measure has an empty size.
 * NextPage and PrevPage take the Size of the binding now shown, so callers build the current
 * binding first and pass its Size along.
 */
using System;
using AirComixPCL;
using System.Drawing;
using Melvibex.PCLController;

namespace AirComixForms
{
    public class AirComixPagerBinding
    {
        /// <summary>
        /// Filled on the first read of CacheKey and never reset, so it should be read only after a
        /// factory method has finished setting the properties.
        /// </summary>
        string cacheKey = null;
        public string CacheKey
        {
            get
            {
                if (this.cacheKey == null)
                {
                    // A null Path2 adds nothing and the enums add their names, e.g. key "k", path
                    // "a.jpg", Center and One give "ka.jpgCenterOne"; Width and Height are left
                    // out.
                    this.cacheKey = this.Key + this.Path1 + this.Anchor + this.Size + this.Path2;
                }
                return this.cacheKey;
            }
        }


        public string Key { get; private set; }

        public string Path1 { get; private set; }
        public string Path2 { get; private set; }

        public AirComixPageAnchor Anchor { get; private set; }
        public AirComixPageSize Size { get; private set; }

        public int Width { get; private set; }
        public int Height { get; private set; }


        /// <summary>
        /// Treats two bindings as showing the same thing when their paths, anchor and size match;
        /// Key, Width and Height are not compared, and a null argument gives false.
        /// </summary>
        public bool CheckEqual(AirComixPagerBinding binding)
        {
            if (binding == null)
            {
                return false;
            }
            return this.Path1 == binding.Path1 && this.Path2 == binding.Path2 && this.Anchor == binding.Anchor && this.Size == binding.Size;
        }

        /// <summary>
        /// Counts the bookmark image at index as one page when it is at least as tall as it is
        /// wide, e.g. 800x1200 or 1000x1000 gives true and 1600x1200 gives false; an image whose
        /// size comes back empty gives false.
        /// </summary>
        static bool IsOnePageImage(AirComixBookmark bookmark, int index)
        {
            var size = PCLImage.GetImageSize(bookmark.ImagePathAtIndex(index));
            if (size == System.Drawing.Size.Empty)
            {
                return false;
            }

            return size.Height >= size.Width;
        }

        /// <summary>
        /// Decides how the image at bookmark.Position is shown; Width and Height always record that
        /// image's own size, even when a right-to-left pair moves it to Path2.
        /// </summary>
        public static AirComixPagerBinding CurrentPage(AirComixBookmark bookmark)
        {
            var leftToRight = bookmark.LeftToRight();
            var index = bookmark.Position;
            var path = bookmark.ImagePathAtIndex(index);

            AirComixPagerBinding data = new AirComixPagerBinding
            {
                Key = bookmark.Key(),
                Anchor = AirComixPageAnchor.Center,
                Size = AirComixPageSize.Unknown,
                Path1 = path
            };

            var size = PCLImage.GetImageSize(data.Path1);
            if (size == System.Drawing.Size.Empty)
            {
                return null;
            }
            data.Width = size.Width;
            data.Height = size.Height;

            // Original mode shows every image whole, only telling tall webtoon strips apart, and
            // never splits or pairs.
            if (AirComixController.OriginalMode)
            {
                data.Size = AirComixPageSize.One;
                if (PCLImage.IsWebToonImage(size))
                {
                    data.Size = AirComixPageSize.WebToon;
                }

                return data;
            }

            if (AirComixController.TwoPageMode == false)
            {
                // In single-page mode a one-page image is shown whole, while any other (wide)
                // image is split into halves and bookmark.IsLastHalf says which half is current.
                if (PCLImage.IsOnePageImage(size))
                {
                    data.Size = AirComixPageSize.One;
                    if (PCLImage.IsWebToonImage(size))
                    {
                        data.Size = AirComixPageSize.WebToon;
                    }

                    return data;
                }

                data.Size = AirComixPageSize.Half;
                // The first half is anchored Right when reading left to right and Left otherwise;
                // the last half mirrors it, so the two halves of one image always get opposite
                // anchors.
                if (bookmark.IsLastHalf)
                {
                    if (leftToRight)
                    {
                        data.Anchor = AirComixPageAnchor.Left;
                    }
                    else
                    {
                        data.Anchor = AirComixPageAnchor.Right;
                    }
                }
                else
                {
                    if (leftToRight)
                    {
                        data.Anchor = AirComixPageAnchor.Right;
                    }
                    else
                    {
                        data.Anchor = AirComixPageAnchor.Left;
                    }
                }

                return data;
            }
            else
            {
                // In two-page mode a webtoon strip is shown alone before any pairing is tried.
                if (PCLImage.IsWebToonImage(size))
                {
                    data.Size = AirComixPageSize.WebToon;
                    return data;
                }

                // An image that already counts as two pages, or the final image, has no partner
                // and is shown whole.
                if (PCLImage.IsTwoPageImage(size) || bookmark.IsLastPage(index))
                {
                    data.Size = AirComixPageSize.One;
                    return data;
                }

                // Otherwise the following image is measured and, if it is one page, paired with
                // the current one.
                var path2 = bookmark.ImagePathAtIndex(index + 1);
                size = PCLImage.GetImageSize(path2);

                if (PCLImage.IsOnePageImage(size))
                {
                    data.Size = AirComixPageSize.Two;
                    // Path1 and Path2 keep reading order for left-to-right books and are swapped
                    // for right-to-left ones, e.g. Position 4 gives Path1 = image 5 and Path2 =
                    // image 4.
                    if (leftToRight)
                    {
                        data.Path2 = path2;
                    }
                    else
                    {
                        data.Path1 = path2;
                        data.Path2 = path;
                    }

                    return data;
                }

                // A wide following image cannot share the spread, so the current image is shown
                // alone.
                data.Size = AirComixPageSize.One;
                return data;
            }
        }

        /// <summary>
        /// Builds the binding after the current one; centerPageSize, the Size of the binding now
        /// shown, decides whether the next view is the other half of the same image or, after a
        /// pair, starts two images further on.
        /// </summary>
        public static AirComixPagerBinding NextPage(AirComixBookmark bookmark, AirComixPageSize centerPageSize)
        {
            var leftToRight = bookmark.LeftToRight();
            AirComixPageSize prevPageSize = centerPageSize;
            int index = bookmark.Position + 1;
            var path = bookmark.ImagePathAtIndex(index);

            AirComixPagerBinding data = new AirComixPagerBinding
            {
                Key = bookmark.Key(),
                Anchor = AirComixPageAnchor.Center,
                Size = AirComixPageSize.Unknown,
                Path1 = path
            };

            if (AirComixController.OriginalMode)
            {
                var size = PCLImage.GetImageSize(path);
                if (size == System.Drawing.Size.Empty)
                {
                    return null;
                }
                data.Width = size.Width;
                data.Height = size.Height;

                data.Size = AirComixPageSize.One;
                return data;
            }

            if (AirComixController.TwoPageMode == false)
            {
                // When the current view is the first half of a split image, the next view is its
                // last half: the path goes back to the image at Position (index - 1) with the
                // opposite anchor to CurrentPage's first half, and nothing is measured, so Width
                // and Height stay 0.
                if (prevPageSize == AirComixPageSize.Half && bookmark.IsLastHalf == false)
                {
                    data.Path1 = bookmark.ImagePathAtIndex(index - 1);
                    data.Size = AirComixPageSize.Half;
                    if (leftToRight)
                    {
                        data.Anchor = AirComixPageAnchor.Left;
                    }
                    else
                    {
                        data.Anchor = AirComixPageAnchor.Right;
                    }

                    return data;
                }

                var size = PCLImage.GetImageSize(path);
                if (size == System.Drawing.Size.Empty)
                {
                    return null;
                }

                // A webtoon strip is never offered as the neighbouring page; null is returned, as
                // for an unreadable image.
                if (PCLImage.IsWebToonImage(size))
                {
                    return null;
                }
                data.Width = size.Width;
                data.Height = size.Height;

                if (PCLImage.IsOnePageImage(size))
                {
                    data.Size = AirComixPageSize.One;
                    return data;
                }

                // A wide next image is entered at its first half, anchored as CurrentPage does
                // when IsLastHalf is false.
                data.Size = AirComixPageSize.Half;
                if (leftToRight)
                {
                    data.Anchor = AirComixPageAnchor.Right;
                }
                else
                {
                    data.Anchor = AirComixPageAnchor.Left;
                }

                return data;
            }
            else
            {
                // A pair at the centre already covers Position and Position + 1, so the next view
                // starts at Position + 2, e.g. a centre pair of images 4 and 5 leads to image 6.
                if (prevPageSize == AirComixPageSize.Two)
                {
                    index += 1;
                    path = data.Path1 = bookmark.ImagePathAtIndex(index);
                }

                var size = PCLImage.GetImageSize(path);
                if (size == System.Drawing.Size.Empty)
                {
                    return null;
                }

                if (PCLImage.IsWebToonImage(size))
                {
                    return null;
                }
                data.Width = size.Width;
                data.Height = size.Height;

                // From here the pairing rules match CurrentPage, applied from the new index.
                if (PCLImage.IsTwoPageImage(size) || bookmark.IsLastPage(index))
                {
                    data.Size = AirComixPageSize.One;
                    return data;
                }

                var path2 = bookmark.ImagePathAtIndex(index + 1);
                size = PCLImage.GetImageSize(path2);

                if (PCLImage.IsOnePageImage(size))
                {
                    data.Size = AirComixPageSize.Two;
                    if (leftToRight)
                    {
                        data.Path2 = path2;
                    }
                    else
                    {
                        data.Path1 = path2;
                        data.Path2 = path;
                    }

                    return data;
                }

                data.Size = AirComixPageSize.One;
                return data;
            }
        }

        /// <summary>
        /// Builds the binding before the current one, starting at Position - 1; centerPageSize is
        /// used only in single-page mode, while two-page mode always steps back one image and then
        /// tries to pair with the image before it.
        /// </summary>
        public static AirComixPagerBinding PrevPage(AirComixBookmark bookmark, AirComixPageSize centerPageSize)
        {
            var leftToRight = bookmark.LeftToRight();
            AirComixPageSize prevPageSize = centerPageSize;
            int index = bookmark.Position - 1;
            var path = bookmark.ImagePathAtIndex(index);

            AirComixPagerBinding data = new AirComixPagerBinding
            {
                Key = bookmark.Key(),
                Anchor = AirComixPageAnchor.Center,
                Size = AirComixPageSize.Unknown,
                Path1 = path
            };

            if (AirComixController.OriginalMode)
            {
                var size = PCLImage.GetImageSize(path);
                if (size == System.Drawing.Size.Empty)
                {
                    return null;
                }
                data.Width = size.Width;
                data.Height = size.Height;

                data.Size = AirComixPageSize.One;
                return data;
            }

            if (AirComixController.TwoPageMode == false)
            {
                // When the current view is the last half of a split image, the previous view is
                // its first half: the image at Position (index + 1) with the first-half anchor,
                // unmeasured, so Width and Height stay 0.
                if (prevPageSize == AirComixPageSize.Half && bookmark.IsLastHalf)
                {
                    data.Path1 = bookmark.ImagePathAtIndex(index + 1);
                    data.Size = AirComixPageSize.Half;
                    if (leftToRight)
                    {
                        data.Anchor = AirComixPageAnchor.Right;
                    }
                    else
                    {
                        data.Anchor = AirComixPageAnchor.Left;
                    }

                    return data;
                }

                var size = PCLImage.GetImageSize(path);
                if (size == System.Drawing.Size.Empty)
                {
                    return null;
                }

                if (PCLImage.IsWebToonImage(size))
                {
                    return null;
                }
                data.Width = size.Width;
                data.Height = size.Height;

                if (PCLImage.IsOnePageImage(size))
                {
                    data.Size = AirComixPageSize.One;
                    return data;
                }

                // A wide previous image is entered at its last half, anchored as CurrentPage does
                // when IsLastHalf is true.
                data.Size = AirComixPageSize.Half;
                if (leftToRight)
                {
                    data.Anchor = AirComixPageAnchor.Left;
                }
                else
                {
                    data.Anchor = AirComixPageAnchor.Right;
                }

                return data;
            }
            else
            {
                var size = PCLImage.GetImageSize(path);
                if (size == System.Drawing.Size.Empty)
                {
                    return null;
                }

                if (PCLImage.IsWebToonImage(size))
                {
                    return null;
                }
                data.Width = size.Width;
                data.Height = size.Height;

                // Index 0 has no earlier image to pair with, so it is shown alone, as is an image
                // that counts as two pages.
                if (PCLImage.IsTwoPageImage(size) || index == 0)
                {
                    data.Size = AirComixPageSize.One;
                    return data;
                }

                // Pairs backwards with the image before index, e.g. Position 6 gives Path1 = image
                // 4 and Path2 = image 5 left to right, but Path1 = image 5 and Path2 = image 4
                // right to left.
                var path2 = bookmark.ImagePathAtIndex(index - 1);
                size = PCLImage.GetImageSize(path2);

                if (PCLImage.IsOnePageImage(size))
                {
                    data.Size = AirComixPageSize.Two;
                    if (leftToRight)
                    {
                        data.Path1 = path2;
                        data.Path2 = path;
                    }
                    else
                    {
                        data.Path2 = path2;
                    }

                    return data;
                }

                data.Size = AirComixPageSize.One;
                return data;
            }
        }
    }
}
