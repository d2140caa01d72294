/*
 * Lets a user type an SQL statement, runs it against the MySQL database named in the app settings,
 * shows the result rows in the Gvshow grid, and can download that grid as an Excel file. Page_Load
 * opens the connection in objConn on every request and OnUnload closes it, so every click handler
 * works within that lifetime. Submit_Click screens the text with ckQueryString before running it.
 * The handlers report back through the script and scshow strings, which carry JavaScript that
 * shows or hides the grid and raises alerts.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data;
using MySql.Data.MySqlClient;
using POSMySQL;
using System.Text;
using System.IO;
using System.Configuration;

public partial class SelectQueryDB : System.Web.UI.Page
{

    /// <summary>
    /// Opened in Page_Load and closed in OnUnload; every handler in one request uses this same
    /// connection.
    /// </summary>
    private MySqlConnection objConn = new MySqlConnection();
    private CDBUtil objDB = new CDBUtil();
    /// <summary>
    /// JavaScript alert statement, set when the input is rejected or the query throws; it stays
    /// empty when the query succeeds.
    /// </summary>
    public String script = "";
    /// <summary>
    /// JavaScript call that shows or hides the grid, set by each outcome of Submit_Click and by
    /// Clear_Click.
    /// </summary>
    public String scshow = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        string strConn = "Driver={MySQL ODBC 5.1 Driver};" + "Server=" + ConfigurationManager.AppSettings["DBServer"].ToString() + ";database=" + ConfigurationManager.AppSettings["DBName"].ToString() + "; User=POSAdmin;Password=YOUR_DB_PASSWORD;";
        // Runs on every request, postbacks included, because there is no IsPostBack check.
        objConn = objDB.EstablishConnection(strConn, ConfigurationManager.AppSettings["DBName"].ToString());   
    }

    protected void Submit_Click(object sender, EventArgs e)
    {
        if (txtQueIn.Text == null || txtQueIn.Text == "")
        {
            scshow = "UnshowGrid();";
            script = "alert('กรุณาใส่ข้อมูล');";
            return;
        }
        // Rejected text returns here, so it never reaches objDB.List.
        if (!ckQueryString(txtQueIn.Text))
        {
            scshow = "UnshowGrid();";
            script = "alert('ไม่อนุญาตให้ใช้คำสั่งนี้');";
            return;
        }

        try
        {
            String strSQL = txtQueIn.Text;
            scshow = "showGrid();";
            DataTable dt = objDB.List(strSQL, objConn);
            Gvshow.DataSource = dt;
            Gvshow.DataBind();

        }
        catch (Exception ex)
        {
            scshow = "UnshowGrid();";
            // Single quotes are stripped and the rest is JavaScript-encoded, so the message stays
            // inside the alert's quoted literal.
            script = "alert('" + HttpUtility.JavaScriptStringEncode(ex.Message.Replace("'", "")) + "');";
        }
    }
    /// <summary>
    /// Returns false if any whitespace-separated word, upper-cased, exactly equals a listed
    /// keyword. For example, "delete from t" yields DELETE and is rejected, while "select * from t"
    /// yields SELECT, *, FROM and T and passes.
    /// </summary>
    private bool ckQueryString(String strQue)
    {
        String[] strCkQue = {"INSERT",
                                "DELETE",
                                "UPDATE",
                                "DROP",
                                "TRUNCATE",
                                "ALTER"};
        String strQueryString;
        strQue = strQue.Replace("\r\n", " ");
        for (int i = 0; i < strCkQue.Length; i++) 
        {
            for (int n = 0; n < strQue.Split(" \t\r\n".ToCharArray()).Length; n++)
            {
                strQueryString = strQue.Split(" \t\r\n".ToCharArray())[n].ToUpper();

                if (strCkQue[i].Equals(strQueryString))
                {
                    return false;
                }
 
            }
        }
        return true;
    }
    protected void Clear_Click(object sender, EventArgs e)
    {
        txtQueIn.Text = "";
        scshow = "UnshowGrid();";
    }
    protected void Gvshow_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // Saves the row's background in a page-global currentcolor so that onmouseout can
            // restore it.
            e.Row.Attributes.Add("onmouseover", "currentcolor=this.style.backgroundColor;this.style.backgroundColor='#CCCCCC'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=currentcolor");
        }
    }
    protected void lbntExport_Click(object sender, EventArgs e)
    {
        String strName = "รายงานข้อมูลดิบ.xls";
        ExportToExcel(strName, Gvshow);
    }
    private void ExportToExcel(string strFileName, GridView dg)
    {
        Response.Clear();
        Response.Buffer = true;
        Response.AddHeader("Content-Disposition", "filename=" + strFileName);
        Response.ContentType = "application/vnd.ms-excel";
        Response.Charset = "tis-620";
        Response.ContentEncoding = Encoding.UTF8;
        this.EnableViewState = false;
        dg.AllowPaging = false;
        StringWriter oStringWriter = new StringWriter();
        HtmlTextWriter oHtmlTextWriter = new HtmlTextWriter(oStringWriter);
        // The grid is placed inside a new HtmlForm before RenderControl writes its HTML.
        HtmlForm frm = new HtmlForm();
        frm.Attributes["runat"] = "server";
        frm.Controls.Add(dg);
        dg.RenderControl(oHtmlTextWriter);
        Response.Write(oStringWriter.ToString());
        // Ends the response so that no page markup follows the grid HTML in the download.
        Response.End();
    }
    protected override void OnUnload(EventArgs e)
    {
        base.OnUnload(e);
        objConn.Close();
    }
}
