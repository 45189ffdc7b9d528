/*
 * Keeps a presentation's slides in order and creates each new slide with its position in the list.
 */
using System;
using System.Linq;
using System.Collections.ObjectModel;

namespace PresenterCore
{
    public class SlideCollection:Collection<Slide>
    {
        public Slide Add(int presentationHashId)
        {
            // The new slide's index is the count before adding, so it matches its position: with 3
            // slides, it gets 3.
            Add(new Slide(this.Count, presentationHashId));
            return this[this.Count-1];
        }

        public bool Exist(int position)
        {
            // The indexer throws for a negative position or one at or past Count, which is read as
            // not existing.
            try
            {
                Slide slide=this[position];
                return true;
            }
            catch (ArgumentOutOfRangeException)
            {
                return false;
            }
        }
    }
}
