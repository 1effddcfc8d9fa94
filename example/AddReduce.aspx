<%@ Page Language="C#" %>
<%-- Plays the back office's screen that leaves the document in the session. --%>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        Session["AddReduce_DocData"] = Request["DocumentNumber"] == null ? null : new POSInventoryPOROModule.Document_Data
        {
            DocumentNumber = Request["DocumentNumber"],
            DocumentType = Convert.ToInt32(Request["DocumentType"]),
            DocumentDate = new DateTime(2026, 12, 1),
            DocumentNote = "Broken bottles",
            InsertStaffID = 1,
            ApproveDocStaffID = 2,
            UpdateStaffID = 3
        };

        System.Data.DataTable rows = new System.Data.DataSet().Tables.Add();
        rows.Columns.Add("Product");
        rows.Columns.Add("Amount");
        rows.Rows.Add("Soda", "-12");
        rows.Rows.Add("Coffee", "30");
        Session["dsMinimumStock"] = rows.DataSet;

        Response.Redirect("Inventory/Report/CrAddReduceStock.aspx?langId=" + Request["langId"]);
    }
</script>
