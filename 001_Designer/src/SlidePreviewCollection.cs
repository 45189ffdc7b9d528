using System;
using System.Collections.ObjectModel;

namespace Designer
{
    /// <summary>
    /// SlidePanel's list of slide thumbnails. A preview's ID is its position in the list when it
    /// is added; SlidePanel renumbers the later previews itself when one is removed.
    /// </summary>
    public class SlidePreviewCollection : Collection<SlidePreview>
    {
        /// <summary>
        /// Adds a new preview at the end, numbered with its position, and returns it.
        /// </summary>
        public SlidePreview Add()
        {
            SlidePreview slide = new SlidePreview(Count);
            Add(slide);
            return slide;
        }
    }
}
