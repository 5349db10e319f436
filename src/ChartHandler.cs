/*
 * Renders the sales per category, read through Visual.GetSalesByCategory, into a 480 by 300 PNG
 * and writes it to the response. A first pass over the rows finds the largest and the total sales.
 * A second pass draws each row in order, either as a pie slice whose sweep is its share of 360
 * degrees, with a legend square and name on the right, or as a bar scaled against the largest
 * value with its name centred beneath.
 */
namespace ASPNET.StarterKit.Reports {
    using System;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Web;

    /// <summary>
    /// Draws the sales by category as a PNG image: a bar graph, or a pie chart for type=Pie.
    /// </summary>
    public class ChartHandler : IHttpHandler {
        /// <summary>
        /// Indexed by row number modulo six, so a seventh category would reuse the first colour.
        /// </summary>
        private static readonly Color[] colors = { Color.SteelBlue, Color.IndianRed, Color.SeaGreen,
            Color.Goldenrod, Color.MediumPurple, Color.DarkOrange };

        /// <summary>
        /// The handler keeps no per-request fields, only the static palette, so one instance can
        /// serve many requests.
        /// </summary>
        public bool IsReusable {
            get { return true; }
        }

        public void ProcessRequest(HttpContext context) {
            DataTable sales = Visual.GetSalesByCategory(context);
            decimal max = 0, total = 0;
            foreach (DataRow row in sales.Rows) {
                max = Math.Max(max, (decimal)row["Sales"]);
                total += (decimal)row["Sales"];
            }
            bool pie = context.Request.QueryString["type"] == "Pie";
            // Integer slot width per bar; with six categories each slot is 76 pixels and each bar
            // 68 wide, starting at 14 + i * 76.
            int width = 460 / sales.Rows.Count;
            float angle = 0;
            StringFormat centered = new StringFormat();
            centered.Alignment = StringAlignment.Center;
            using (Bitmap chart = new Bitmap(480, 300))
            using (Graphics g = Graphics.FromImage(chart))
            using (Font font = new Font(FontFamily.GenericSansSerif, 8)) {
                g.Clear(Color.White);
                for (int i = 0; i < sales.Rows.Count; i++) {
                    decimal value = (decimal)sales.Rows[i]["Sales"];
                    string name = (string)sales.Rows[i]["CategoryName"];
                    using (Brush brush = new SolidBrush(colors[i % colors.Length])) {
                        if (pie) {
                            // Angle accumulates, so slices sit edge to edge from zero degrees; a
                            // category with a quarter of the total sweeps 90 degrees.
                            float sweep = (float)(360 * value / total);
                            g.FillPie(brush, 10, 10, 280, 280, angle, sweep);
                            angle += sweep;
                            g.FillRectangle(brush, 300, 20 + i * 20, 12, 12);
                            g.DrawString(name, font, Brushes.Black, 316, 19 + i * 20);
                        } else {
                            // The largest category gets 250 pixels up from the baseline at 270;
                            // Produce at 53019.98 against 114749.78 gets 115, truncated from
                            // 115.5.
                            int height = (int)(250 * value / max);
                            g.FillRectangle(brush, 14 + i * width, 270 - height, width - 8, height);
                            g.DrawString(name, font, Brushes.Black, new RectangleF(10 + i * width, 274, width, 26), centered);
                        }
                    }
                }
                // The PNG encoder needs a seekable stream, so the image is encoded in memory and
                // then copied to the response.
                MemoryStream png = new MemoryStream();
                chart.Save(png, ImageFormat.Png);
                context.Response.ContentType = "image/png";
                png.WriteTo(context.Response.OutputStream);
            }
        }
    }
}
