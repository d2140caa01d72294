/*
 * Turns an ODBC-style connection string into an open MySQL connection for a named database, then
 * runs queries on that connection and returns their rows as a DataTable. EstablishConnection must
 * come first, and the caller keeps the connection.
 */
using System;
using System.Data;
using System.Data.Common;
using MySql.Data.MySqlClient;

namespace POSMySQL
{
    public class CDBUtil
    {
        public MySqlConnection EstablishConnection(String strConn, String strDBName)
        {
            // The page hands an ODBC-style string; MySqlConnection knows no Driver key.
            DbConnectionStringBuilder objBuilder = new DbConnectionStringBuilder(true);
            objBuilder.ConnectionString = strConn;
            objBuilder.Remove("Driver");
            // Any Database key already in the string is replaced by strDBName.
            objBuilder["Database"] = strDBName;
            MySqlConnection objConn = new MySqlConnection(objBuilder.ConnectionString);
            objConn.Open();
            return objConn;
        }

        public DataTable List(String strSQL, MySqlConnection objConn)
        {
            DataTable dt = new DataTable();
            MySqlDataAdapter objAdapter = new MySqlDataAdapter(strSQL, objConn);
            // Fill runs on the already open connection and leaves it open afterward.
            objAdapter.Fill(dt);
            return dt;
        }
    }
}
