namespace ASPNET.StarterKit.Reports {
    using System;
    using System.Configuration;
    using System.Data;
    using System.IO;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    /// <summary>
    /// Code-behind of Visual.aspx: sales by category as a grid and, chosen in drpChartType,
    /// as a chart.
    /// </summary>
    public class Visual : Page {
        protected DropDownList drpChartType;
        protected DataGrid SalesByCategoryGrid;
        protected Image ChartImage;
        protected string _styleSheet;

        /// <summary>
        /// SupportAutoEvents is false, so the handlers are attached here.
        /// </summary>
        protected override void OnInit(EventArgs e) {
            this.Load += new EventHandler(this.Page_Load);
            this.drpChartType.SelectedIndexChanged += new EventHandler(this.drpChartType_SelectedIndexChanged);
            base.OnInit(e);
        }

        private void Page_Load(object sender, EventArgs e) {
            _styleSheet = ConfigurationSettings.AppSettings["StyleSheet"];
            if (!IsPostBack) {
                SalesByCategoryGrid.DataSource = GetSalesByCategory(Context);
                SalesByCategoryGrid.DataBind();
                drpChartType_SelectedIndexChanged(drpChartType, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The table shows the grid alone; the bar graph and the pie chart show that chart too.
        /// </summary>
        private void drpChartType_SelectedIndexChanged(object sender, EventArgs e) {
            ChartImage.Visible = drpChartType.SelectedValue != "Table";
            ChartImage.ImageUrl = "Chart.axd?type=" + drpChartType.SelectedValue;
        }

        /// <summary>
        /// Reads the sales by category from the data file in the application's root,
        /// a header line and then one CategoryName,Sales line a category.
        /// </summary>
        public static DataTable GetSalesByCategory(HttpContext context) {
            DataTable sales = new DataTable();
            sales.Columns.Add("CategoryName");
            sales.Columns.Add("Sales", typeof(decimal));
            string[] lines = File.ReadAllLines(Path.Combine(context.Request.PhysicalApplicationPath, "SalesByCategory.csv"));
            for (int i = 1; i < lines.Length; i++) {
                sales.Rows.Add(lines[i].Split(','));
            }
            return sales;
        }
    }
}
