/*
 * Runs caller-supplied SQL text against an Excel workbook through the ACE OLE DB provider, with
 * the connection string built around the given file path. All three static helpers use the same
 * connection-string shape: one fills a DataSet, one reads the first cell of the result into a ref
 * string, and one executes a non-query. Each helper opens and disposes its own connection, so they
 * can be called in any order. Exceptions are caught, written through commonFunction.runLog, and
 * reported to the caller as null or false instead of being thrown.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace CommonClass
{
    public class ExcelDataClass
    {
        /// <summary>
        /// Returns the filled DataSet, or null when opening, building the command or filling
        /// throws; the exception message goes to the run log.
        /// </summary>
        public static DataSet getDataSetByFile(string fileName, string selectCmd)
        {
            DataSet ds = null;
            string connStr = "provider=Microsoft.ACE.OLEDB.12.0;Data Source="
                                    + fileName + ";Extended Properties=Excel 12.0;";
            using (OleDbConnection oleDbConn = new OleDbConnection(connStr))
            {
                try
                {
                    oleDbConn.Open();
                    OleDbDataAdapter oleDbDataAdp = new OleDbDataAdapter();
                    oleDbDataAdp.SelectCommand = new OleDbCommand(selectCmd, oleDbConn);
                    ds = new DataSet();
                    oleDbDataAdp.Fill(ds);
                    oleDbConn.Close();
                    commonFunction.runLog("read Excel successful!");
                }
                catch (Exception e)
                {
                    oleDbConn.Close();
                    ds = null;
                    commonFunction.runLog("read Excel false! ERR:" + e.Message);
                }
            }
            return ds;
        }

        /// <summary>
        /// Returns true with strData set to the first column of the first row. strData is empty
        /// when the result has no row or that cell is DBNull, so true alone does not tell "no row"
        /// apart from an empty value. On any exception it returns false with strData emptied.
        /// </summary>
        public static bool getOneDataByFile(string fileName, string strCmd, ref string strData)
        {
            string connStr = "provider=Microsoft.ACE.OLEDB.12.0;Data Source="
                                    + fileName + ";Extended Properties=Excel 12.0;";
            using (OleDbConnection oleDbConn = new OleDbConnection(connStr))
            {
                try
                {
                    oleDbConn.Open();
                    OleDbDataAdapter oleDbDataAdp = new OleDbDataAdapter();
                    oleDbDataAdp.SelectCommand = new OleDbCommand(strCmd, oleDbConn);
                    DataSet ds = new DataSet();
                    oleDbDataAdp.Fill(ds);
                    DataTableReader dtr = ds.CreateDataReader();
                    if (dtr.Read())
                    {
                        if (dtr[0] is System.DBNull)
                        {
                            strData = string.Empty;
                        }
                        else
                        {
                            strData = dtr[0].ToString();
                        }
                    }
                    else
                    {
                        strData = string.Empty;
                    }
                }
                catch (Exception e)
                {
                    commonFunction.runLog("get one data by Excel file false! ERR:" + e.Message);
                    strData = string.Empty;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns true once ExecuteNonQuery completes without throwing; the affected-row count is
        /// not looked at, so a statement matching zero rows still yields true. Any exception is
        /// logged and gives false.
        /// </summary>
        public static bool saveDataToExcel(string fileName, string strCmd)
        {
            string connStr = "provider=Microsoft.ACE.OLEDB.12.0;Data Source="
                                    + fileName + ";Extended Properties=Excel 12.0;";
            using (OleDbConnection oleDbConn = new OleDbConnection(connStr))
            {
                try
                {
                    oleDbConn.Open();
                    OleDbCommand oleDbCmd = new OleDbCommand(strCmd, oleDbConn);
                    oleDbCmd.ExecuteNonQuery();
                    oleDbConn.Close();
                    commonFunction.runLog("read Excel successful!");
                    return true;
                }
                catch (Exception e)
                {
                    oleDbConn.Close();
                    commonFunction.runLog("save data to Excel false! ERR:" + e.Message);
                }
            }
            return false;
        }
    }
}
