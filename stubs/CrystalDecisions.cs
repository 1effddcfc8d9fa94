// Stand-in for Crystal Reports, a renderer no registry serves: it exports the report as plain text.
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Web;

namespace CrystalDecisions.Shared
{
    public enum ExportFormatType { PortableDocFormat }
}

namespace CrystalDecisions.Web
{
    public class CrystalReportViewer : System.Web.UI.WebControls.WebControl
    {
        public object ReportSource { get; set; }
    }
}

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : System.ComponentModel.Component
    {
        private FileStream file;
        private DataSet dataSet;
        private List<string> parameters = new List<string>();

        public void Load(string fileName)
        {
            file = File.OpenRead(fileName);
        }

        public void Close()
        {
            file?.Close();
        }

        public void SetDataSource(DataSet dataSet)
        {
            this.dataSet = dataSet;
        }

        public void SetParameterValue(string name, object value)
        {
            parameters.Add(name + ": " + value);
        }

        /// <summary>
        /// This stub writes plain text (file name, parameter lines, tab-joined rows) and ignores
        /// the format, attachment flag and name, unlike Crystal Reports, which exports the chosen
        /// format.
        /// </summary>
        public void ExportToHttpResponse(Shared.ExportFormatType formatType, HttpResponse response, bool asAttachment, string attachmentName)
        {
            response.ContentType = "text/plain";
            response.Write(file.Name + "\n");
            foreach (string parameter in parameters)
                response.Write(parameter + "\n");
            foreach (DataTable table in dataSet.Tables)
                foreach (DataRow row in table.Rows)
                    response.Write(string.Join("\t", row.ItemArray) + "\n");
            response.End();
        }
    }
}
