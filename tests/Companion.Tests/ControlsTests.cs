/*
 * Drives the busy window, the step-by-step details list, a single detail item and the product key
 * box as real WinForms controls, then checks what they show. The checks cover label text and
 * position, percent labels, status marks, wrapped lines measured against a width, and the events
 * raised while a key is typed. Most tests put the control in a shown form so layout and painting
 * run, and each disposes what it built. The two helpers find child controls by their designer
 * names and reduce an image to one comparable colour.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Dorvodor.Companion.Controls;
using Dorvodor.Companion.Controls.Properties;
using Xunit;

namespace Companion.Tests
{
    /// <summary>
    /// The busy and progress controls of 002 and the product key entry, in a shown form (run under Xvfb).
    /// </summary>
    public class ControlsTests
    {
        /// <summary>
        /// Searches the whole child tree (the true argument) for the name. Single throws when the
        /// name is missing or found twice, so a renamed child fails the test here rather than
        /// later.
        /// </summary>
        private static T Child<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Reduces an image to the ARGB of its middle pixel, so images are compared by that one
        /// colour rather than by object identity. The cast throws if the image is not a Bitmap.
        /// </summary>
        private static int CentrePixel(Image image)
        {
            Bitmap bitmap = (Bitmap)image;
            return bitmap.GetPixel(bitmap.Width / 2, bitmap.Height / 2).ToArgb();
        }

        [Fact]
        public void BusyWindowShowsStatusBesideItsPictureAndHides()
        {
            using (Form form = new Form())
            {
                BusyWindow busy = new BusyWindow();
                form.Controls.Add(busy);
                // Showing the form creates the window handles, so Visible and the layout checks
                // below reflect a live window.
                form.Show();

                busy.SetStatusMessage("Checking for updates ..");
                busy.ShowBusyStatus();

                KryptonLabel label = Child<KryptonLabel>(busy, "StatusLabel");
                PictureBox picture = Child<PictureBox>(busy, "pictureBox1");
                Assert.Equal("Checking for updates ..", label.Text);
                Assert.True(busy.Visible);
                Assert.Equal(label.Top, picture.Top);
                // The picture must start past the end of the label's text, measured with the font
                // the label draws its normal state in.
                Assert.True(picture.Left > label.Left + busy.GetTextWidth(label.Text, label.StateNormal.ShortText.Font));

                busy.Hide();
                Assert.False(busy.Visible);
            }
        }

        [Fact]
        public void ShowDetailsControlMarksItemsAsItGoes()
        {
            using (Form form = new Form())
            {
                ShowDetailsControl details = new ShowDetailsControl();
                form.Controls.Add(details);
                form.Show();
                details.AddStatusItem("Downloading Vehicle Diagnostics 3.2");
                details.AddStatusItem("Installing System Bundle 6");
                details.AddStatusItem("Installing iQ OS 5.1.2");
                // The items are taken once, after the three adds. The later add must leave both
                // this list and the control count unchanged.
                List<DetailItem> items = details.Controls[0].Controls.OfType<DetailItem>().ToList();

                details.StartFirstItemUpdate();
                details.SetStatusPercent(42);
                Assert.Equal(" ( 42 % )", Child<KryptonLabel>(items[0], "percentLabel").Text);
                Assert.True(Child<KryptonLabel>(items[0], "percentLabel").Visible);

                // While the update runs the list stays as it is.
                details.AddStatusItem("Installing iQ Companion 9.0");
                Assert.Equal(3, details.Controls[0].Controls.OfType<DetailItem>().Count());

                details.StartNextItemUpdate();
                Assert.Equal("Installing System Bundle 6", details.GetCurrentStatusText());
                details.Done(1, true);
                details.Done(2, false);
                // A repaint after the update stops draws no waiting frame over the active item's mark.
                details.StopStatusUpdate();
                details.Refresh();

                // Reads each item's current mark after the repaint and compares it by centre pixel
                // with the check and cross resources, expected in the order green, red, green.
                int[] marks = items.Select(i => CentrePixel(Child<PictureBox>(i, "statusPictureBox").Image)).ToArray();
                Assert.Equal(new[] { CentrePixel(Resources.Checked__Green), CentrePixel(Resources.Close__Red), CentrePixel(Resources.Checked__Green) }, marks);
            }
        }

        [Fact]
        public void DetailItemWrapsALongStatusWordByWord()
        {
            const string status = "Installing System Bundle 6 on the iQ device, which restarts the device when it is done";
            using (DetailItem item = new DetailItem())
            {
                // Sets the wrap width before the text, so SetItemStatus breaks its lines against
                // 300.
                item.TextWidthSize = 300;
                item.SetItemStatus(status);

                KryptonLabel label = Child<KryptonLabel>(item, "statusLabel");
                string[] lines = label.Text.Split(new[] { "\r\n" }, System.StringSplitOptions.None);
                Assert.True(lines.Length > 1);
                // Joining the lines with no separator must give back the whole status, so every
                // break falls after a word's trailing space and no word is split or lost. TrimEnd
                // drops the space left at the end of the last line.
                Assert.Equal(status, string.Concat(lines).TrimEnd());
                using (Graphics g = label.CreateGraphics())
                {
                    // Every line, without its trailing space, must measure under 300 in the
                    // label's common font.
                    Assert.All(lines, line => Assert.True(g.MeasureString(line.TrimEnd(), label.StateCommon.ShortText.Font).Width < 300));
                }
            }
        }

        [Fact]
        public void ProductKeyEntryRaisesChangedWithTheTypedKey()
        {
            using (ProductKeyEntryControl entry = new ProductKeyEntryControl())
            {
                List<string> keys = new List<string>();
                entry.ProductKeyChanged += (sender, e) => keys.Add(((ProductKeyChangedEventArgs)e).ProductKey);
                TextBox box = Child<TextBox>(entry, "textBoxProductKey");

                // Appending one character at a time raises one change per character, so thirteen
                // characters give thirteen events, the last carrying the whole key.
                foreach (char c in "N3V6B9C2X5Z8L")
                {
                    box.AppendText(c.ToString());
                }

                Assert.Equal(13, keys.Count);
                Assert.Equal("N3V6B9C2X5Z8L", keys.Last());
                Assert.Equal("N3V6B9C2X5Z8L", entry.ProductKey);
            }
        }
    }
}
