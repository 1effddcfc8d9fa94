/*
 * Renders a stock add/reduce document as a PDF through a Crystal Reports template. Page_Load opens
 * a MySQL connection and loads number and date formatting for the requested language. When a
 * document object sits in session, it reads the document fields, four staff names and a template
 * file name chosen by document type. Without that template name, it falls back to a default file
 * for language 1 or 2. It then binds the session DataSet, sets the header parameters and streams
 * the PDF into the response, and Page_Unload closes the connection and the report.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;


using System.Data.SqlClient;

using MySql.Data.MySqlClient;

using POSMySQL.POSControl;

using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using System.Globalization;

using POSInventoryPOROModule;
using InventoryStockCount;

public class Inventory_Report_CrAddReduceStock : System.Web.UI.Page
{
    protected CrystalDecisions.Web.CrystalReportViewer CrystalReportViewer1;
    protected HtmlForm form1;
    private POSMySQL.POSControl.CDBUtil dbUtil = new POSMySQL.POSControl.CDBUtil();
    MySqlConnection conn = new  MySqlConnection();
    private FormatClass formatClass = new FormatClass();
    private POSMySQL.POSControl.UtilityFunction posUtil = new POSMySQL.POSControl.UtilityFunction();
    /// <summary>
    /// Built in Page_Load from formatClass.CultureString and used only to format the document date.
    /// </summary>
    private CultureInfo culture;
    /// <summary>
    /// Kept as a field so Page_Unload can close and dispose it after the response is written.
    /// </summary>
    private ReportDocument crdoc = new ReportDocument();
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            conn = dbUtil.EstablishConnection();
        }
        catch
        {
        }


        string printFormRptName = "";

        string rptName = Request.Params.Get("ReportName");
        // Only 1 and 2 pick a default template and a title, and any other value leaves the
        // ReportName from the request as the title.
        int langId = Convert.ToInt32(Request.Params.Get("langId"));

        string documentNumber = "";
        string documentDate = "";
        string documentNote = "";
        string insertByFullName = "";
        string approveByFullName = "";
        string cancelByFullName = "";
        string updateByFullName = "";

        // Fills formatClass by ref, so it has to run before the culture is created from it.
        posUtil.FormatParam(ref formatClass, langId, conn);
        culture = new CultureInfo(formatClass.CultureString);

        if (Session["AddReduce_DocData"] != null)
        {
            POSInventoryPOROModule.Document_Data doc_Data = (POSInventoryPOROModule.Document_Data)Session["AddReduce_DocData"];
            documentNumber = doc_Data.DocumentNumber;
            documentNote = doc_Data.DocumentNote;
            // The pattern "d/MM/yy" gives an unpadded day, a two-digit month and a two-digit year,
            // for example day 5 of month 3 becomes 5/03/ followed by the year.
            documentDate = doc_Data.DocumentDate.ToString("d/MM/yy", culture);

            // A new Staffs object is made for each lookup, so every name is read from its own
            // object, and each full name is the first and last name joined by a space.
            InventoryStockCount.Staffs staffObj = new Staffs();
            staffObj.StaffsInfo(dbUtil, conn, doc_Data.InsertStaffID);
            insertByFullName = staffObj.StaffFirstName + " " + staffObj.StaffLastName;
            staffObj = new Staffs();
            staffObj.StaffsInfo(dbUtil, conn, doc_Data.ApproveDocStaffID);
            approveByFullName = staffObj.StaffFirstName + " " + staffObj.StaffLastName;
            staffObj = new Staffs();
            staffObj.StaffsInfo(dbUtil, conn, doc_Data.CancelStaffID);
            cancelByFullName = staffObj.StaffFirstName + " " + staffObj.StaffLastName;
            staffObj = new Staffs();
            staffObj.StaffsInfo(dbUtil, conn, doc_Data.UpdateStaffID);
            updateByFullName = staffObj.StaffFirstName + " " + staffObj.StaffLastName;


            // This module object is used here only to find the print template configured for the
            // document's type.
            POSInventoryPOROModule.POSInventoryPOROModule dbObj = new POSInventoryPOROModule.POSInventoryPOROModule(dbUtil, conn
                                                                                                                        , doc_Data.UpdateStaffID
                                                                                                                        , doc_Data.DocumentInventoryID
                                                                                                                        , langId);

            printFormRptName = dbObj.GetPrintDocumentFormFileNameFromDocumentTypeProperty(doc_Data.DocumentType, langId);

        }

        // The name is still empty when no document is in session or when its type has no template
        // set.
        if (printFormRptName == "")
        {
            if (langId == 2)
            {
                printFormRptName = "CrAddReduceStock.rpt";
            }
            else if (langId == 1)
            {
                printFormRptName = "CrAddReduceStock_en.rpt";
            }
        }

        // Resolves the file name against the server's folder for this page.
        printFormRptName = Server.MapPath(printFormRptName);
        if (langId == 2)
        {
            rptName = "ปรับเพิ่ม/ปรับลด";
        }
        else if (langId == 1)
        {
            rptName = "Add/Reduce Stock";
        }

        crdoc.Load(printFormRptName);

        // The report rows come from the DataSet stored in session under "dsMinimumStock".
        DataSet ds = (DataSet)Session["dsMinimumStock"];
        ds.Tables.Add();

        crdoc.SetDataSource(ds);

        // Each parameter name has to match one defined in the loaded .rpt file.
        crdoc.SetParameterValue("ReportName",  rptName);
        crdoc.SetParameterValue("documentNumber",  documentNumber);
        crdoc.SetParameterValue("documentDate",  documentDate);
        crdoc.SetParameterValue("documentNote",  documentNote);
        crdoc.SetParameterValue("insertBy",  insertByFullName);
        crdoc.SetParameterValue("approveBy", approveByFullName);
        crdoc.SetParameterValue("cancelBy", cancelByFullName);
        crdoc.SetParameterValue("updateBy", updateByFullName);

        // Passing false sends the PDF inline rather than as an attachment, with rptName as its
        // file name.
        crdoc.ExportToHttpResponse(ExportFormatType.PortableDocFormat, Response, false, rptName);

        CrystalReportViewer1.ReportSource = crdoc;
        
    }

    /// <summary>
    /// Runs after the page is rendered and releases the database connection and the report
    /// document.
    /// </summary>
    protected void Page_Unload(object sender, EventArgs e)
    {
        conn.Close();
        crdoc.Close();
        crdoc.Dispose();
    }
}
