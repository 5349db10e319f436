/*
 * Tests Visual.aspx over HTTP through the shared Host. Plain GETs cover the first render. PostBack
 * replays a page's hidden fields with the drop-down as event target, as the browser would. Refused
 * expects a 500 response and returns its body, so tests can check the error text.
 */
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace Reports.Tests {

    [Collection("host")]
    public class VisualTests {

        /// <summary>
        /// Posts the page back as the drop-down does when view is chosen; changes are pairs of
        /// field and value.
        /// </summary>
        public static string PostBack(string page, string view, params string[] changes) {
            NameValueCollection form = new NameValueCollection();
            // Copies each hidden field whose name starts with two underscores, such as
            // __VIEWSTATE, so the server gets its own view state back.
            foreach (Match field in Regex.Matches(page, "name=\"(__\\w+)\" id=\"\\w+\" value=\"([^\"]*)\"")) {
                form[field.Groups[1].Value] = field.Groups[2].Value;
            }
            // Names the control that raised the postback, so the page runs
            // drpChartType_SelectedIndexChanged.
            form["__EVENTTARGET"] = "drpChartType";
            form["drpChartType"] = view;
            // Changes come in field and value pairs, so their count must be even. They are applied
            // last, so they can override a copied field.
            for (int i = 0; i < changes.Length; i += 2) form[changes[i]] = changes[i + 1];
            using (WebClient client = new WebClient()) {
                return Encoding.UTF8.GetString(client.UploadValues(Host.Url("Visual.aspx"), form));
            }
        }

        static string Refused(string page, params string[] changes) {
            // WebClient throws WebException on an error status, and the response with its body is
            // kept on the exception.
            WebException error = Assert.Throws<WebException>(() => PostBack(page, "Pie", changes));
            Assert.Equal(HttpStatusCode.InternalServerError, ((HttpWebResponse)error.Response).StatusCode);
            return new StreamReader(error.Response.GetResponseStream()).ReadToEnd();
        }

        [Fact]
        public void PageShowsStyleSheetViewsAndSalesGrid() {
            string page = Host.Get("Visual.aspx");
            Assert.Contains("<link href=\"styles.css\"", page);
            Assert.Contains("value=\"Bar\">Bar Graph</option>", page);
            Assert.Contains("<option value=\"Pie\">Pie Chart</option>", page);
            Assert.Contains("<option value=\"Table\">Table</option>", page);
            Assert.Contains("<td class=\"ItemStyle\">Dairy Products</td><td class=\"ItemStyleRight\">$114,749.78</td>", page);
        }

        [Fact]
        public void PostBackShowsTheViewChosen() {
            string table = PostBack(Host.Get("Visual.aspx"), "Table");
            // The Table view hides ChartImage, so no img tag is rendered at all.
            Assert.DoesNotContain("ChartImage", table);
            Assert.Contains("<option selected=\"selected\" value=\"Table\">", table);
            Assert.Contains("<td class=\"ItemStyle\">Dairy Products</td>", table);
            // Posting back from the Table page carries that page's view state into the switch back
            // to a chart.
            Assert.Contains("<img id=\"ChartImage\" src=\"Chart.axd?type=Pie\"", PostBack(table, "Pie"));
        }

        [Fact]
        public void MarkupInAPostedValueAndAlteredViewStateAreRefused() {
            string page = Host.Get("Visual.aspx");
            Assert.Contains("potentially dangerous Request.Form value", Refused(page, "comment", "<script>x</script>"));
            string viewState = Regex.Match(page, "id=\"__VIEWSTATE\" value=\"([^\"]*)\"").Groups[1].Value;
            byte[] altered = System.Convert.FromBase64String(viewState);
            // Flips one bit in the middle of the decoded view state, so the page's check of its
            // view state must fail.
            altered[altered.Length / 2] ^= 1;
            Assert.Contains("Unable to validate data", Refused(page, "__VIEWSTATE", System.Convert.ToBase64String(altered)));
        }
    }
}
