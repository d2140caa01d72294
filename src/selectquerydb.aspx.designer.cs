public partial class SelectQueryDB
{
    protected global::System.Web.UI.WebControls.Label lbHeader;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl HeadderPage;
    protected global::System.Web.UI.WebControls.TextBox txtQueIn;
    protected global::System.Web.UI.UpdatePanel updateText;
    protected global::System.Web.UI.WebControls.Button Submit;
    protected global::System.Web.UI.WebControls.Button Clear;
    protected global::System.Web.UI.WebControls.LinkButton lbntExport;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl PrintReport;
    protected global::System.Web.UI.WebControls.GridView Gvshow;
    protected global::System.Web.UI.UpdatePanel UpdatePanel1;
}
