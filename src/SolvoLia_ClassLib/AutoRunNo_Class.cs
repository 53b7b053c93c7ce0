/*
 * Issues the next running number for a branch and record type by raising a counter row in
 * AutoRunNo. If the row does not exist yet it is created at 1. The counter is then read back and
 * formatted.
 */
using System;
using System.Data.SqlClient;

namespace SolvoRio.DonationSys.SolvoLia_ClassLib
{
    /// <summary>
    /// Running numbers per branch and record type, kept in the table AutoRunNo: each call takes the
    /// next one, given as the branch code and seven digits (KL0000001).
    /// </summary>
    public class AutoRunNo_Class
    {
        public class Entity_FieldName
        {
            public string Branch_ID;
            public string Rec_Type;
        }

        /// <summary>
        /// The connection must be closed on entry because it is opened here, and the finally block
        /// always closes it. Only a SqlException becomes a false result with errorMsg set; any
        /// other exception still propagates after the close.
        /// </summary>
        public bool Load_RunningNo(Entity_FieldName key, SqlConnection connection, ref string runNo, ref string errorMsg)
        {
            try
            {
                connection.Open();
                SqlCommand cmd = new SqlCommand("UPDATE AutoRunNo SET Last_No = Last_No + 1 WHERE Branch_ID = @Branch AND Rec_Type = @Type", connection);
                cmd.Parameters.AddWithValue("@Branch", key.Branch_ID);
                cmd.Parameters.AddWithValue("@Type", key.Rec_Type);
                // Zero rows updated means this branch and type have no counter yet, so one is
                // inserted starting at 1.
                if (cmd.ExecuteNonQuery() == 0)
                {
                    cmd.CommandText = "INSERT INTO AutoRunNo (Branch_ID, Rec_Type, Last_No) VALUES (@Branch, @Type, 1)";
                    cmd.ExecuteNonQuery();
                }
                cmd.CommandText = "SELECT Last_No FROM AutoRunNo WHERE Branch_ID = @Branch AND Rec_Type = @Type";
                // D7 pads to at least seven digits: Branch_ID "KL" with Last_No 42 gives
                // "KL0000042", while a counter past 9999999 simply gets longer.
                runNo = key.Branch_ID + Convert.ToInt32(cmd.ExecuteScalar()).ToString("D7");
                return true;
            }
            catch (SqlException e)
            {
                errorMsg = e.Message;
                return false;
            }
            finally
            {
                connection.Close();
            }
        }
    }
}
