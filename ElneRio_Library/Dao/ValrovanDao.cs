/*
 * Writes rows to the Log, FB and Register tables through one private helper that opens a new
 * connection per statement from the connection string named ElneRio, binds named parameters and
 * returns the affected-row count. AddLog and Share let any database error reach their caller,
 * while AddFb turns a MySqlException into false.
 */
using System.Configuration;
using ElneRio_Library.Entity;
using MySqlConnector;

namespace ElneRio_Library.Dao
{
    public static class ValrovanDao
    {
        /// <summary>
        /// Each call owns its connection and command, and the using blocks dispose both even when
        /// ExecuteNonQuery throws, so no connection outlives one statement.
        /// </summary>
        private static int Execute(string sql, params MySqlParameter[] parameters)
        {
            using (MySqlConnection conn = new MySqlConnection(ConfigurationManager.ConnectionStrings["ElneRio"].ConnectionString))
            using (MySqlCommand cmd = new MySqlCommand(sql, conn))
            {
                // The parameter names must match the placeholders in sql, because values are bound
                // here rather than concatenated into the text.
                cmd.Parameters.AddRange(parameters);
                conn.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        public static void AddLog(string message, string ip)
        {
            Execute("INSERT INTO Log (Message, Ip) VALUES (@message, @ip)",
                new MySqlParameter("@message", message), new MySqlParameter("@ip", ip));
        }

        public static bool AddFb(FB fb)
        {
            try
            {
                // Success means exactly one inserted row; if the database refuses the insert, the
                // MySqlException below turns it into false instead of an exception.
                return Execute("INSERT INTO FB (Name, Fbid, Email) VALUES (@name, @fbid, @email)",
                    new MySqlParameter("@name", fb.Name), new MySqlParameter("@fbid", fb.Fbid),
                    new MySqlParameter("@email", fb.Email)) == 1;
            }
            catch (MySqlException)
            {
                return false;
            }
        }

        public static void Share(Register register)
        {
            Execute("INSERT INTO Register (Name, Fbid, Phone, City, CityArea, Address, ChkConfirm, Choice) " +
                "VALUES (@name, @fbid, @phone, @city, @cityArea, @address, @chkConfirm, @choice)",
                new MySqlParameter("@name", register.Name), new MySqlParameter("@fbid", register.Fbid),
                new MySqlParameter("@phone", register.Phone), new MySqlParameter("@city", register.City),
                new MySqlParameter("@cityArea", register.CityArea), new MySqlParameter("@address", register.Address),
                new MySqlParameter("@chkConfirm", register.ChkConfirm), new MySqlParameter("@choice", register.Choice));
        }
    }
}
