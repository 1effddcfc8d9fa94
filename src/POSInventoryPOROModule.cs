/*
 * Holds a document's header data and finds, for a document type and language, the print form file
 * name in documenttypeproperty, using the CDBUtil and connection handed to the constructor.
 */
using System;
using MySql.Data.MySqlClient;
using POSMySQL.POSControl;

namespace POSInventoryPOROModule
{
    /// <summary>
    /// Plain field holder for a document's number, note, date, acting staff IDs, inventory and
    /// type.
    /// </summary>
    public class Document_Data
    {
        public string DocumentNumber, DocumentNote;
        public DateTime DocumentDate;
        public int InsertStaffID, ApproveDocStaffID, CancelStaffID, UpdateStaffID, DocumentInventoryID, DocumentType;
    }

    public class POSInventoryPOROModule
    {
        private CDBUtil dbUtil;
        private MySqlConnection conn;

        public POSInventoryPOROModule(CDBUtil dbUtil, MySqlConnection conn, int staffId, int inventoryId, int langId)
        {
            this.dbUtil = dbUtil;
            this.conn = conn;
        }

        public string GetPrintDocumentFormFileNameFromDocumentTypeProperty(int documentType, int langId)
        {
            using (MySqlDataReader reader = dbUtil.List("SELECT PrintFormFileName FROM documenttypeproperty WHERE DocumentTypeID=" + documentType + " AND LangID=" + langId, conn))
            {
                // Gives an empty string when no row matches the type and language; with several
                // matches, only the first row read is returned.
                return reader.Read() ? reader.GetString(0) : "";
            }
        }
    }
}
