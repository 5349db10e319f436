using Xunit;

namespace Reports.Tests {

    [Collection("host")]
    public class VisualTests {

        [Fact]
        public void PageShowsStyleSheetViewsAndSalesGrid() {
            string page = Host.Get("Visual.aspx");
            Assert.Contains("<link href=\"styles.css\"", page);
            Assert.Contains("<option value=\"Bar\">Bar Graph</option>", page);
            Assert.Contains("<option value=\"Pie\">Pie Chart</option>", page);
            Assert.Contains("<option value=\"Table\">Table</option>", page);
            Assert.Contains("<td class=\"ItemStyle\">Dairy Products</td><td class=\"ItemStyleRight\">$114,749.78</td>", page);
        }
    }
}
