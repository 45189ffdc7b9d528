using System.Globalization;
using Designer;
using Xunit;

namespace Designer.Tests
{
    // Only the WinForms controls that hold no WPF type load under Mono; Main and LayerPanel's rows do not.
    public class DesignerTests
    {
        /// <summary>
        /// A lambda cannot capture an out parameter, so the counter lives in a one-element array
        /// that both the lambda and the caller hold.
        /// </summary>
        static SlidePanel NewSlidePanel(int slides, out int[] changes)
        {
            SlidePanel panel = new SlidePanel();
            // Slide i gets hash id 100 + i, so a test can tell whether a call takes an ID or a
            // hash id.
            for (int i = 0; i < slides; i++) panel.AddSlide(100 + i);
            int[] count = changes = new int[1];
            panel.SelectionChanged += (o, e) => count[0]++;
            return panel;
        }

        [Fact]
        public void SlidePanelSelectsAndStepsThroughSlides()
        {
            int[] changes;
            SlidePanel panel = NewSlidePanel(3, out changes);
            Assert.Equal(new[] { 0, 1, 2 }, new[] { panel.Items[0].ID, panel.Items[1].ID, panel.Items[2].ID });
            Assert.True(panel.Items[2].Top > panel.Items[1].Top);
            // With nothing selected, Previous fails and the selection stays at -1.
            Assert.False(panel.Previous());
            Assert.Equal(-1, panel.SelectedIndex);

            panel.SelectedIndex = 1;
            // Setting the same index a second time raises no second SelectionChanged.
            panel.SelectedIndex = 1;
            Assert.Equal(1, changes[0]);
            Assert.True(panel.Items[1].Selected);

            Assert.True(panel.Next());
            Assert.False(panel.Next());
            Assert.False(panel.Items[1].Selected);
            Assert.Same(panel.Items[2], panel.SelectedItem);
            Assert.True(panel.Previous());
            Assert.True(panel.Previous());
            Assert.False(panel.Previous());
            Assert.Equal(0, panel.SelectedIndex);
            // Selecting slide 1, then Next, Previous and Previous make four changes. The failed
            // Next and Previous raise none.
            Assert.Equal(4, changes[0]);
        }

        [Fact]
        public void SlidePanelSelectsByHashWithoutEvent()
        {
            int[] changes;
            SlidePanel panel = NewSlidePanel(3, out changes);
            // Selecting by hash id or by SelectItem raises no SelectionChanged. An unknown hash id
            // clears the selection.
            panel.SelectItemUsingSlideHashId(102);
            Assert.Equal(2, panel.SelectedIndex);
            panel.SelectItem(0);
            Assert.True(panel.Items[0].Selected);
            Assert.False(panel.Items[2].Selected);
            panel.SelectItemUsingSlideHashId(7);
            Assert.Equal(-1, panel.SelectedIndex);
            Assert.Equal(0, changes[0]);
        }

        [Fact]
        public void SlidePanelRemovesSelectedSlideAndSelectsTheOneBefore()
        {
            int[] changes;
            SlidePanel panel = NewSlidePanel(3, out changes);
            // Remove with nothing selected removes nothing.
            Assert.False(panel.Remove());

            panel.SelectedIndex = 1;
            Assert.True(panel.Remove());
            Assert.Equal(2, panel.Items.Count);
            // The remaining slides are renumbered. The former third slide keeps hash 102 but takes
            // ID 1.
            Assert.Equal(1, panel.Items[1].ID);
            Assert.Equal(102, panel.Items[1].getHashId());
            Assert.Equal(0, panel.SelectedIndex);

            Assert.True(panel.RemoveAtSlideHashId(100));
            Assert.Equal(0, panel.Items[0].ID);
            Assert.Same(panel.Items[0], panel.SelectedItem);
            // The last remaining slide is not removed, even when it is selected.
            Assert.False(panel.Remove());
            Assert.Single(panel.Items);

            panel.Clear();
            Assert.Empty(panel.Items);
            Assert.Null(panel.SelectedItem);
        }

        [Fact]
        public void SlidePanelRemovesSlideBeforeTheSelectedOne()
        {
            int[] changes;
            SlidePanel panel = NewSlidePanel(4, out changes);
            panel.SelectedIndex = 3;
            // Removing a slide selects the one before it, or the first, even when another slide
            // was selected.
            Assert.True(panel.Remove(panel.Items[0]));
            Assert.Equal(0, panel.SelectedIndex);
            Assert.True(panel.Items[0].Selected);
            Assert.False(panel.Items[2].Selected);

            panel.SelectedIndex = 2;
            Assert.True(panel.RemoveAtSlideHashId(102));
            Assert.Same(panel.Items[0], panel.SelectedItem);
            Assert.False(panel.Items[1].Selected);
        }

        [Fact]
        public void SizeComboBoxReadsTypedSizeAndIgnoresOthers()
        {
            SizeComboBox box = new SizeComboBox();
            box.SelectedSize = 10.5;
            // The text follows the current culture, so the decimal separator depends on it.
            Assert.Equal(10.5.ToString(CultureInfo.CurrentCulture), box.Text);
            Assert.Equal(10.5, box.SelectedSize);
            box.Text = "13";
            Assert.Equal(13, box.SelectedSize);
            // Empty, non-numeric, zero and negative text all read as size 0.
            foreach (string text in new[] { "", "big", "0", "-4" })
            {
                box.Text = text;
                Assert.Equal(0, box.SelectedSize);
            }
        }

        [Fact]
        public void FontComboBoxSelectsNamedFontOrFirstOne()
        {
            FontComboBox box = new FontComboBox();
            Assert.NotEmpty(box.Items);
            string last = box.Items[box.Items.Count - 1].ToString();
            box.SelectedFont = last;
            Assert.Equal(last, box.SelectedFont);
            // An unknown font name falls back to the first font. An empty name stays empty.
            box.SelectedFont = "No such font";
            Assert.Equal(box.Items[0].ToString(), box.SelectedFont);
            box.SelectedFont = "";
            Assert.Equal("", box.SelectedFont);
        }
    }
}
