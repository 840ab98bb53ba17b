// Stand-in for the maker's POSMySQL.POSControl.CDBUtil database helper, over MySql.Data.
// The user name and password come from FRONTCONFIG_DB_USER and FRONTCONFIG_DB_PASSWORD
// (default "frontconfig" for both, the user that the README's setup creates).
using System;
using System.Data;
using MySql.Data.MySqlClient;

namespace POSMySQL.POSControl
{
    public class CDBUtil
    {
        public MySqlConnection EstablishConnection(string server, string database)
        {
            MySqlConnectionStringBuilder builder = new MySqlConnectionStringBuilder();
            builder.Server = server;
            builder.Database = database;
            builder.UserID = Environment.GetEnvironmentVariable("FRONTCONFIG_DB_USER") ?? "frontconfig";
            builder.Password = Environment.GetEnvironmentVariable("FRONTCONFIG_DB_PASSWORD") ?? "frontconfig";
            builder.SslMode = MySqlSslMode.Disabled;
            MySqlConnection conn = new MySqlConnection(builder.ConnectionString);
            conn.Open();
            return conn;
        }

        public DataTable List(string sql, MySqlConnection conn)
        {
            DataTable table = new DataTable();
            using (MySqlDataAdapter adapter = new MySqlDataAdapter(sql, conn))
                adapter.Fill(table);
            return table;
        }

        public void sqlExecute(string sql, MySqlConnection conn)
        {
            using (MySqlCommand command = new MySqlCommand(sql, conn))
                command.ExecuteNonQuery();
        }
    }
}
