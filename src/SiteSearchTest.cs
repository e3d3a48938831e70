/*
 * Times three identical calls to clsLicenceTbl.Search_Remote with one connection string, printing
 * each call's duration, result code, row count, log text and first match to the console.
 */
using System;
using System.Collections.Generic;
using TFLicenceGeneralTools.clsSql;

class SiteSearchTest
{
    static void Main(string[] args)
    {
        // A first command-line argument, when given, replaces the built-in connection string.
        string sConnectionString = args.Length > 0 ? args[0] : "Data Source=db-server.example;Initial Catalog=SampleDb;User Id=sa;Password=<password>;Connect Timeout=8;";
        for (int iRun = 1; iRun <= 3; iRun++)
        {
            // Printing -999 shows the search left the result code untouched.
            int iRes = -999;
            string sLog = "";
            DateTime t0 = DateTime.Now;
            try
            {
                List<clsLicenceTbl> list = clsLicenceTbl.Search_Remote(sConnectionString, "57de0808ec", ref iRes, ref sLog);
                // Wall-clock time covers only the search call.
                double ms = (DateTime.Now - t0).TotalMilliseconds;
                string first = list.Count > 0 ? (list[0].m_strCompanyPersonName + " / FactorNo=" + list[0].m_strFactorNo) : "-";
                System.Console.WriteLine("Run {0}: {1:0} ms, iRes={2}, rows={3}, log={4} | {5}",
                    iRun, ms, iRes, list.Count, sLog, first);
            }
            catch (Exception e)
            {
                System.Console.WriteLine("Run {0}: EXCEPTION {1}", iRun, e.Message);
            }
        }
    }
}
