/*
 * Looks up licence rows in a remote MySQL database by licence code and returns each row's
 * company/person name and factor number. Failures come back through iRes and sLog, not as thrown
 * exceptions.
 */
using System;
using System.Collections.Generic;
using MySqlConnector;

namespace TFLicenceGeneralTools.clsSql
{
    /// <summary>
    /// One row of LicenceTbl.
    /// </summary>
    public class clsLicenceTbl
    {
        public string m_strCompanyPersonName;
        public string m_strFactorNo;

        /// <summary>
        /// Rows whose LicenceCode is sCode. iRes: 1 found, 0 none, -1 failed (message in sLog).
        /// </summary>
        public static List<clsLicenceTbl> Search_Remote(string sConnectionString, string sCode, ref int iRes, ref string sLog)
        {
            List<clsLicenceTbl> list = new List<clsLicenceTbl>();
            try
            {
                using (MySqlConnection conn = new MySqlConnection(sConnectionString))
                {
                    conn.Open();
                    // The code is bound as a parameter rather than pasted into the SQL text.
                    MySqlCommand cmd = new MySqlCommand("SELECT CompanyPersonName, FactorNo FROM LicenceTbl WHERE LicenceCode = @code", conn);
                    cmd.Parameters.AddWithValue("@code", sCode);
                    MySqlDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        // A NULL in either column makes GetString throw, which ends in the catch
                        // block.
                        list.Add(new clsLicenceTbl { m_strCompanyPersonName = reader.GetString(0), m_strFactorNo = reader.GetString(1) });
                    }
                }
                // Any row count above zero gives 1, so three rows and one row both give 1.
                iRes = list.Count > 0 ? 1 : 0;
            }
            catch (Exception e)
            {
                // Clearing drops rows read before a mid-read failure, so -1 always comes with an
                // empty list.
                list.Clear();
                iRes = -1;
                // sLog is written only on failure.
                sLog = e.Message;
            }
            return list;
        }
    }
}
