/*
 * Reads one staff member's first and last name from the staffs table into the public fields,
 * querying through CDBUtil on a connection the caller opens and keeps.
 */
using MySql.Data.MySqlClient;
using POSMySQL.POSControl;

namespace InventoryStockCount
{
    public class Staffs
    {
        public string StaffFirstName = "";
        public string StaffLastName = "";

        public void StaffsInfo(CDBUtil dbUtil, MySqlConnection conn, int staffId)
        {
            using (MySqlDataReader reader = dbUtil.List("SELECT StaffFirstName, StaffLastName FROM staffs WHERE StaffID=" + staffId, conn))
            {
                // When no row matches the ID, both names keep their earlier values, which start as
                // empty strings.
                if (reader.Read())
                {
                    StaffFirstName = reader.GetString(0);
                    StaffLastName = reader.GetString(1);
                }
            }
        }
    }
}
