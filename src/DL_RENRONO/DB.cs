/*
 * Runs a MySQL stored procedure on the connection string named RenroNo and returns all of its
 * result sets in one DataSet, filled by MySqlDataAdapter.
 */
using System.Configuration;
using System.Data;
using MySqlConnector;

namespace DL_RENRONO
{
    // Runs one stored procedure of the renrono database; its result sets come back as Table, Table1, ...
    public static class DB
    {
        public static DataSet Run(string procedure, params object[] namesAndValues)
        {
            DataSet ds = new DataSet();
            using (MySqlConnection con = new MySqlConnection(ConfigurationManager.ConnectionStrings["RenroNo"].ConnectionString))
            using (MySqlCommand cmd = new MySqlCommand(procedure, con))
            {
                cmd.CommandType = CommandType.StoredProcedure;
                // Arguments alternate name, value. An odd count throws IndexOutOfRangeException,
                // and a null value is sent as an empty string.
                for (int i = 0; i < namesAndValues.Length; i += 2)
                    cmd.Parameters.AddWithValue((string)namesAndValues[i], namesAndValues[i + 1] ?? "");
                new MySqlDataAdapter(cmd).Fill(ds);
            }
            return ds;
        }
    }
}
