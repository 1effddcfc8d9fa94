/*
 * Opens MySQL connections from the "POS" connection string in the application configuration and
 * runs SQL text that returns readers, which callers must dispose before running another query on
 * the same connection.
 */
using System.Configuration;
using MySql.Data.MySqlClient;

namespace POSMySQL.POSControl
{
    public class CDBUtil
    {
        public MySqlConnection EstablishConnection()
        {
            MySqlConnection conn = new MySqlConnection(ConfigurationManager.ConnectionStrings["POS"].ConnectionString);
            // The connection is returned open and the caller owns closing it.
            conn.Open();
            return conn;
        }

        public MySqlDataReader List(string sql, MySqlConnection conn)
        {
            return new MySqlCommand(sql, conn).ExecuteReader();
        }
    }

    public class FormatClass
    {
        public string CultureString;
    }

    public class UtilityFunction
    {
        public void FormatParam(ref FormatClass formatClass, int langId, MySqlConnection conn)
        {
            using (MySqlDataReader reader = new CDBUtil().List("SELECT CultureString FROM language WHERE LangID=" + langId, conn))
            {
                // CultureString is left unchanged when the language ID has no row.
                if (reader.Read())
                    formatClass.CultureString = reader.GetString(0);
            }
        }
    }
}
