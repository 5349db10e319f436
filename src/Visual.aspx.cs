/*
 * Builds and renders a report page that shows sales by category as a grid, with a drop-down for
 * choosing a view and an image that starts out hidden. FrameworkInitialize builds the control tree
 * through a chain of builder methods, each of which creates one control or collection, sets its
 * properties, and stores it in a field before its parent adds it. The tree has a single form
 * holding literal HTML, the drop-down, the grid and the image. A render delegate then writes the
 * surrounding HTML shell, including a stylesheet link taken from _styleSheet, around that form. A
 * static dependency list is filled once, by the first instance, and shared by every later one.
 */
namespace ASP {
    using System.Collections;
    using System.Web;
    using System.Web.Caching;
    using System.Web.SessionState;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;


    public partial class Visual_aspx : ASPNET.StarterKit.Reports.Visual {

        /// <summary>
        /// Each list item and bound column is kept in a field so that its builder can store it and
        /// the parent builder can then add that same object to its collection.
        /// </summary>
        private global::System.Web.UI.WebControls.ListItem @__control3;

        private global::System.Web.UI.WebControls.ListItem @__control4;

        private global::System.Web.UI.WebControls.ListItem @__control5;

        private global::System.Web.UI.WebControls.BoundColumn @__control7;

        private global::System.Web.UI.WebControls.BoundColumn @__control11;

        /// <summary>
        /// These statics are shared by all instances, so the file list is built only while
        /// __initialized is still false.
        /// </summary>
        private static bool __initialized = false;
        private static ArrayList __fileDependencies;


        /// <summary>
        /// Only the first construction fills __fileDependencies, and later instances reuse that
        /// list. The script timeout is set again on every request.
        /// </summary>
        public Visual_aspx() {
            if ((__initialized == false)) {
                ArrayList fileList = new ArrayList();
                fileList.Add("c:\\windows\\microsoft.net\\framework\\v1.1.4322\\Temporary ASP.NET Files\\reports\\" +
                        "__ghasp\\4a526145\\Visual.aspx");
                __fileDependencies = fileList;
                __initialized = true;
            }
            // ScriptTimeout is measured in seconds, so 30000000 comes to about 347 days.
            Server.ScriptTimeout = 30000000;
        }

        /// <summary>
        /// Returning false means handlers such as Page_Load are not wired up by name, so any event
        /// handling must be attached explicitly.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException if the running application object is not a
        /// Global_asax.
        /// </summary>
        protected global::ASP.Global_asax ApplicationInstance {
            get {
                return ((global::ASP.Global_asax)(this.Context.ApplicationInstance));
            }
        }

        /// <summary>
        /// A fixed "/Reports" is the base for resolving relative URLs in this page's controls.
        /// </summary>
        public override string TemplateSourceDirectory {
            get {
                return "/Reports";
            }
        }

        /// <summary>
        /// Value is the string the page reads back on postback, and Text is the label the user
        /// sees.
        /// </summary>
        private void __BuildControl__control3() {
            Visual_aspx @__parser = this;
            global::System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ListItem();
            @__parser.__control3 = @__ctrl;
            @__ctrl.Value = "Bar";
            @__ctrl.Text = "Bar Graph";
        }

        private void __BuildControl__control4() {
            Visual_aspx @__parser = this;
            global::System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ListItem();
            @__parser.__control4 = @__ctrl;
            @__ctrl.Value = "Pie";
            @__ctrl.Text = "Pie Chart";
        }

        private void __BuildControl__control5() {
            Visual_aspx @__parser = this;
            global::System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ListItem();
            @__parser.__control5 = @__ctrl;
            @__ctrl.Value = "Table";
            @__ctrl.Text = "Table";
        }

        /// <summary>
        /// The add order sets the order of the options. When nothing is selected, a DropDownList
        /// treats its first item, Bar, as the selection.
        /// </summary>
        private void __BuildControl__control2(global::System.Web.UI.WebControls.ListItemCollection
                    @__ctrl) {

            this.__BuildControl__control3();
            @__ctrl.Add(@__control3);

            this.__BuildControl__control4();
            @__ctrl.Add(@__control4);

            this.__BuildControl__control5();
            @__ctrl.Add(@__control5);
        }

        /// <summary>
        /// With AutoPostBack set, changing the selection submits the form immediately. Assigning
        /// drpChartType before returning lets the page reach the control once initialization has
        /// finished.
        /// </summary>
        private System.Web.UI.Control __BuildControldrpChartType() {
            Visual_aspx @__parser = this;
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            @__parser.drpChartType = @__ctrl;
            @__ctrl.ID = "drpChartType";
            @__ctrl.AutoPostBack = true;

            __BuildControl__control2(@__ctrl.Items);

            return @__ctrl;
        }

        private void __BuildControl__control8(global::System.Web.UI.WebControls.TableItemStyle
                    @__ctrl) {

            @__ctrl.CssClass = "HeaderStyle";
        }

        private void __BuildControl__control9(global::System.Web.UI.WebControls.TableItemStyle
                    @__ctrl) {

            @__ctrl.CssClass = "ItemStyle";
        }

        private void __BuildControl__control10(global::System.Web.UI.WebControls.TableItemStyle
                    @__ctrl) {

            @__ctrl.CssClass = "FooterStyle";
        }

        /// <summary>
        /// This builds the left column, bound to the CategoryName field, with plain header, item
        /// and footer CSS classes.
        /// </summary>
        private void __BuildControl__control7() {
            Visual_aspx @__parser = this;
            System.Web.UI.WebControls.BoundColumn @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.BoundColumn();
            @__parser.__control7 = @__ctrl;
            @__ctrl.DataField = "CategoryName";
            @__ctrl.HeaderText = "Category";

            __BuildControl__control8(@__ctrl.HeaderStyle);
            __BuildControl__control9(@__ctrl.ItemStyle);
            __BuildControl__control10(@__ctrl.FooterStyle);
        }

        private void __BuildControl__control12(global::System.Web.UI.WebControls.TableItemStyle
                    @__ctrl) {

            // Header cells are right-aligned both through HorizontalAlign and through a "Right"
            // CSS class, so they line up with the numeric item cells below them.
            @__ctrl.HorizontalAlign = global::System.Web.UI.WebControls.HorizontalAlign.Right;
            @__ctrl.CssClass = "HeaderStyleRight";
        }

        private void __BuildControl__control13(global::System.Web.UI.WebControls.TableItemStyle
                    @__ctrl) {

            @__ctrl.CssClass = "ItemStyleRight";
        }

        private void __BuildControl__control14(global::System.Web.UI.WebControls.TableItemStyle
                    @__ctrl) {

            @__ctrl.CssClass = "FooterStyleRight";
        }

        /// <summary>
        /// "{0:c}" formats each Sales value as currency in the current culture. For example, 1234.5
        /// is shown as "$1,234.50" under en-US.
        /// </summary>
        private void __BuildControl__control11() {
            Visual_aspx @__parser = this;
            System.Web.UI.WebControls.BoundColumn @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.BoundColumn();
            @__parser.__control11 = @__ctrl;
            @__ctrl.DataField = "Sales";
            @__ctrl.HeaderText = "Sales";
            @__ctrl.DataFormatString = "{0:c}";

            __BuildControl__control12(@__ctrl.HeaderStyle);
            __BuildControl__control13(@__ctrl.ItemStyle);
            __BuildControl__control14(@__ctrl.FooterStyle);
        }

        /// <summary>
        /// The add order sets the column order, so Category comes first and Sales second.
        /// </summary>
        private void __BuildControl__control6(global::System.Web.UI.WebControls.DataGridColumnCollection
                    @__ctrl) {

            this.__BuildControl__control7();
            @__ctrl.Add(@__control7);

            this.__BuildControl__control11();
            @__ctrl.Add(@__control11);
        }

        /// <summary>
        /// Because AutoGenerateColumns is false, only the two bound columns appear even if the data
        /// source has more fields. ShowFooter renders a footer row that uses the footer styles. The
        /// sizes are parsed with InvariantCulture so that "300px" parses the same way on any server
        /// culture.
        /// </summary>
        private System.Web.UI.Control __BuildControlSalesByCategoryGrid() {
            Visual_aspx @__parser = this;
            System.Web.UI.WebControls.DataGrid @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DataGrid();
            @__parser.SalesByCategoryGrid = @__ctrl;
            @__ctrl.ID = "SalesByCategoryGrid";
            @__ctrl.GridLines = global::System.Web.UI.WebControls.GridLines.Both;
            @__ctrl.BorderWidth = global::System.Web.UI.WebControls.Unit.Parse("0px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.ShowFooter = true;
            @__ctrl.AutoGenerateColumns = false;
            @__ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("300px", global::System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.CellPadding = 3;
            @__ctrl.CssClass = "Content";

            __BuildControl__control6(@__ctrl.Columns);

            return @__ctrl;
        }

        /// <summary>
        /// With Visible set to false the image renders no markup at all until something sets it to
        /// true.
        /// </summary>
        private System.Web.UI.Control __BuildControlChartImage() {
            global::System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Image();
            this.ChartImage = @__ctrl;
            @__ctrl.ID = "ChartImage";
            @__ctrl.Visible = false;
            @__ctrl.BorderWidth = global::System.Web.UI.WebControls.Unit.Parse("0px", global::System.Globalization.CultureInfo.InvariantCulture);
            return @__ctrl;
        }

        /// <summary>
        /// Children render in the order they are added, so the literals place the heading and the
        /// "View:" label around the drop-down and put a line break between the grid and the image.
        /// </summary>
        private System.Web.UI.Control __BuildControlForm1() {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            @__ctrl.ID = "Form1";
            @__ctrl.Method = "post";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t<h3>Sales by Category</h3>\r\n\t\t\t<p>View: "));
            @__parser.AddParsedSubObject(this.__BuildControldrpChartType());
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</p>\r\n\t\t\t"));
            @__parser.AddParsedSubObject(this.__BuildControlSalesByCategoryGrid());
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t<br>\r\n\t\t\t"));
            @__parser.AddParsedSubObject(this.__BuildControlChartImage());
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            return @__ctrl;
        }

        /// <summary>
        /// This writes the document head and the body tag, then renders only Controls[0], which is
        /// the form added in __BuildControlTree, and finally closes the body and html tags.
        /// </summary>
        private void __Render__control1(System.Web.UI.HtmlTextWriter __output, System.Web.UI.Control parameterContainer) {

            __output.Write("\r\n<!doctype HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\" >\r\n<html>\r" +
                        "\n\t<head>\r\n\t\t<title>Visual</title>\r\n\t\t<meta name=\"vs_targetSchema\" content=" +
                        "\"ht" +
                        "tp://schemas.microsoft.com/intellisense/ie5\">\r\n\t\t<link href=\"");

            __output.Write(_styleSheet);

            __output.Write("\" type=text/css rel=stylesheet>\r\n\t\t<script src=\"scripts.js\"></script>\r\n\t</head>\r\n" +
                        "\t<body class=\"Report\" leftmargin=\"0\" topmargin=\"0\" marginheight=\"0\" marginwidth=\"0\">\r\n\t\t");

            // Controls[0] relies on the form being the page's first and only parsed child.
            parameterContainer.Controls[0].RenderControl(__output);

            __output.Write("\r\n\t</body>\r\n</html>\r\n");
        }

        /// <summary>
        /// Setting the render delegate makes the page render through __Render__control1, so the
        /// HTML shell is written around the form.
        /// </summary>
        private void __BuildControlTree(Visual_aspx @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(this.__BuildControlForm1());
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control1));
        }

        /// <summary>
        /// The tree has to exist before the page's later stages use its controls.
        /// EnableViewStateMac makes the page check view state for tampering on postback.
        /// ValidateInput marks the request so that dangerous-looking form, query or cookie values
        /// throw HttpRequestValidationException when they are read.
        /// </summary>
        protected override void FrameworkInitialize() {
            __BuildControlTree(this);
            this.FileDependencies = __fileDependencies;
            this.EnableViewStateMac = true;
            this.Request.ValidateInput();
        }

        /// <summary>
        /// This returns the same constant for every instance, so the hash does not depend on any
        /// page state.
        /// </summary>
        public override int GetTypeHashCode() {
            return 781956799;
        }
    }
}
