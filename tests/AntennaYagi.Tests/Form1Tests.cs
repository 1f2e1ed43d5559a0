/*
 * Tests Form1 by reaching its non-public controls and methods through reflection. Each test gets a
 * new class instance, which builds and shows its own form and disposes it afterwards. Hitung fills
 * the two numeric inputs, clicks the button and reads the grid back as text. The print test
 * renders PD_PrintPage onto a bitmap instead of a printer. Parallel runs are turned off because
 * every instance changes the process-wide current directory and opens a window.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AntennaYagi.Tests
{
    // Drives the window as Program.Main joins it: a shown Form1, its Load event and its buttons.
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// Only instance members that are not public are found, so a static or public member would
        /// not resolve.
        /// </summary>
        private const BindingFlags Hidden = BindingFlags.Instance | BindingFlags.NonPublic;
        private readonly Form1 form;

        public Form1Tests()
        {
            // The relative dbGain.txt paths then resolve to the test output folder; this must come
            // before Show, because showing the form raises its Load event.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            form = new Form1();
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        /// <summary>
        /// Tries a property first and then a field; if neither exists, GetField returns null and
        /// the call throws.
        /// </summary>
        private object Member(string name)
        {
            PropertyInfo property = typeof(Form1).GetProperty(name, Hidden);
            return property != null ? property.GetValue(form) : typeof(Form1).GetField(name, Hidden).GetValue(form);
        }

        /// <summary>
        /// A value outside a NumericUpDown's Minimum or Maximum throws, and a cell value that is
        /// not a string fails the cast.
        /// </summary>
        private string[][] Hitung(decimal mhz, int elements)
        {
            ((NumericUpDown)Member("NFrekuensi")).Value = mhz;
            ((NumericUpDown)Member("NElemen")).Value = elements;
            ((Button)Member("BtnHitung")).PerformClick();
            // The grid's placeholder new row is skipped so that only computed rows are counted.
            return ((DataGridView)Member("DGV1")).Rows.Cast<DataGridViewRow>().Where(row => !row.IsNewRow)
                .Select(row => row.Cells.Cast<DataGridViewCell>().Select(cell => (string)cell.Value).ToArray()).ToArray();
        }

        [Fact]
        public void LoadReadsDbGain()
        {
            Assert.True(form.Visible);
            Assert.Equal(File.ReadAllText("dbGain.txt"), Member("dbGain"));
        }

        [Fact]
        public void HitungDesignsSevenElementsAt145MHz()
        {
            // Seven elements give five grid rows, one fewer than the element count for each of the
            // two elements shown in the text box.
            string[][] rows = Hitung(145m, 7);
            string[] gain = File.ReadAllLines("dbGain.txt");

            string[] lines = ((RichTextBox)Member("RtbHasil")).Lines;
            // The expected title keeps its trailing space.
            Assert.Equal("Desain antenna Yagi 7 elemen pada frekuensi 145 MHz ", lines[0]);
            Assert.Equal("Panjang Reflektor          : 105.08 cm", lines[1]);
            Assert.Equal("Spasi   Reflektor            : 41.35 cm", lines[2]);
            Assert.Equal("Panjang Driven/Dipole  : 98.21 cm", lines[3]);
            Assert.Equal(new[] { "1", "2", "3", "4", "5" }, rows.Select(row => row[0]));
            Assert.Equal(new[] { "1", "93.30", "24.81", "66.16", "198.38", gain[0] + " db" }, rows[0]);
            Assert.Equal(new[] { "5", "89.62", "44.92", "211.95", "562.33", gain[4] + " db" }, rows[4]);
        }

        [Fact]
        public void HitungReplacesRowsAndTakesOneGainLineForEachDirector()
        {
            string[][] rows = Hitung(435m, 45);
            Assert.Equal(43, rows.Length);
            Assert.Equal(File.ReadAllLines("dbGain.txt")[42] + " db", rows[42][5]);

            // The second run on the same form must replace the rows rather than append to them: 3
            // elements leave one row.
            rows = Hitung(435m, 3);
            Assert.Equal("1", Assert.Single(rows)[0]);
            Assert.Equal("31.10", rows[0][1]);
        }

        [Fact]
        public void HitungListsTheDefaultPrinterSelected()
        {
            Hitung(145m, 7);
            // This needs a default printer installed on the test machine.
            string printer = new PrinterSettings().PrinterName;
            ListBox list = (ListBox)Member("LstPrinters");
            Assert.False(string.IsNullOrEmpty(printer));
            Assert.Contains(printer, list.Items.Cast<string>());
            Assert.Equal(printer, list.SelectedItem);
        }

        [Fact]
        public void PrintPageDrawsResultsDirectorsAndPicture()
        {
            int directors = Hitung(145m, 7).Length;
            int lines = ((RichTextBox)Member("RtbHasil")).Lines.Length;
            int height = form.Font.Height;
            using (Bitmap page = new Bitmap(850, 1100))
            {
                using (Graphics graphics = Graphics.FromImage(page))
                {
                    graphics.Clear(Color.White);
                    Rectangle bounds = new Rectangle(0, 0, 850, 1100);
                    // The sender is null, and the page and margin bounds are both the whole 850 by
                    // 1100 bitmap.
                    typeof(Form1).GetMethod("PD_PrintPage", Hidden)
                        .Invoke(form, new object[] { null, new PrintPageEventArgs(graphics, bounds, bounds, null) });
                }

                // The result lines follow the title from y = 65; two header lines and a gap lead to
                // one line per director, and two more lines to the picture.
                for (int line = 1; line <= 4; line++)
                    Assert.True(Ink(page, 65 + line * height, height), "result line " + line);
                // Lines are stepped by the form's font height: director row 0 is at y = 65 +
                // (lines + 4) * height.
                for (int row = 0; row < directors; row++)
                    Assert.True(Ink(page, 65 + (lines + 4 + row) * height, height), "director line " + (row + 1));
                // The picture is sampled 90 pixels below the line that follows the last director
                // line, and it must be the 211, 211, 211 grey.
                Assert.Equal(Color.FromArgb(211, 211, 211).ToArgb(), page.GetPixel(325, 65 + (lines + 6 + directors) * height + 90).ToArgb());
            }
        }

        /// <summary>
        /// Any pixel with red below 128 between x 60 and 599 counts as drawn text on the white
        /// page.
        /// </summary>
        private static bool Ink(Bitmap page, int top, int height)
        {
            for (int y = top; y < top + height; y++)
                for (int x = 60; x < 600; x++)
                    if (page.GetPixel(x, y).R < 128)
                        return true;
            return false;
        }
    }
}
