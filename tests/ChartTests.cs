using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace Reports.Tests {

    [Collection("host")]
    public class ChartTests {

        static Bitmap ChartOf(string page) {
            string url = Regex.Match(page, "<img id=\"ChartImage\" src=\"([^\"]*)\"").Groups[1].Value;
            using (WebClient client = new WebClient()) {
                return new Bitmap(new System.IO.MemoryStream(client.DownloadData(Host.Url(url))));
            }
        }

        /// <summary>
        /// The colours of the bars or slices in each column, top down; background and text are grey.
        /// </summary>
        static Color[][] Columns(Bitmap chart) {
            return Enumerable.Range(0, chart.Width).Select(x => Enumerable.Range(0, chart.Height).Select(y => chart.GetPixel(x, y))
                .Where(c => Math.Max(c.R, Math.Max(c.G, c.B)) - Math.Min(c.R, Math.Min(c.G, c.B)) > 60).ToArray()).ToArray();
        }

        [Fact]
        public void BarAndPieChartsDrawTheSalesByCategory() {
            string page = Host.Get("Visual.aspx");
            Color[][] bar = Columns(ChartOf(page)), pie = Columns(ChartOf(VisualTests.PostBack(page, "Pie")));

            // One bar a category in the data file's order, as tall as its sales: Dairy Products,
            // the fourth, sells most, and Produce 53019.98 / 114749.78 of that.
            List<Color[]> bars = new List<Color[]>();
            for (int x = 0; x < bar.Length; x++) {
                if (bar[x].Length > 0 && (x == 0 || bar[x - 1].Length == 0)) bars.Add(bar[x]);
            }
            Assert.Equal(6, bars.Count);
            Assert.Equal(3, bars.FindIndex(b => b.Length == bars.Max(c => c.Length)));
            Assert.InRange(bars[4].Length / (double)bars[3].Length, 0.452, 0.472);

            // The pie is another picture, and its largest slice has the tallest bar's colour.
            Assert.NotEqual(bar.Select(c => c.Length), pie.Select(c => c.Length));
            Assert.Equal(bars[3][0], pie.SelectMany(c => c).GroupBy(c => c).OrderByDescending(g => g.Count()).First().Key);
        }
    }
}
