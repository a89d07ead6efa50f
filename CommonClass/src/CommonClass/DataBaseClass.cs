/*
 * Runs raw SQL text against SQL Server through SqlClient and reports failures as a logged message
 * plus false or null. Single statements, one-value lookups and full result sets each open their
 * own connection. dbStoreTran runs a list of statements on one connection inside one transaction,
 * so they all take effect or none do.
 */
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using CommonClass;

namespace CommonClass
{
    public class DataBaseClass
    {
        /// <summary>
        /// Logs and returns false on any failure in Open or in execution.
        /// </summary>
        public static bool dbStore(string strConnection, string strCmd)
        {
            using (SqlConnection cDB = new SqlConnection(strConnection))
            {
                try
                {
                    SqlCommand cm = new SqlCommand(strCmd, cDB);
                    cDB.Open();
                    cm.ExecuteNonQuery();
                    cDB.Close();
                }
                catch (System.Exception e)
                {
                    commonFunction.runLog("dbStore execute " + strCmd + " false! ERR:" + e.Message);
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// Reads the first column of the first row into strData, and a NULL or no rows map to
        /// string.Empty. Open lies outside the try, so a connection failure throws. The log message
        /// on failure is tagged dbSelectDataInt, not this method's name.
        /// </summary>
        public static bool dbSelectOneData(string strConnection, string strCmd, ref string strData)
        {
            using (SqlConnection cDB = new SqlConnection(strConnection))
            {
                cDB.Open();
                try
                {
                    SqlDataAdapter adap = new SqlDataAdapter();
                    adap.SelectCommand = new SqlCommand(strCmd, cDB);
                    DataSet ds = new DataSet();
                    adap.Fill(ds);

                    DataTableReader dr = ds.CreateDataReader();
                    if (dr.Read())
                    {
                        if (dr[0] is System.DBNull)
                        {
                            strData = string.Empty;
                        }
                        else
                        {
                            strData = dr[0].ToString();
                        }
                    }
                    else
                    {
                        strData = string.Empty;
                    }

                }
                catch (System.Exception e)
                { commonFunction.runLog("dbSelectDataInt execute " + strCmd + " false! ERR:" + e.Message); strData = string.Empty; return false; }
                return true;
            }
        }
        /// <summary>
        /// Returns the filled DataSet, or null after logging on any failure, so null means an
        /// error, not an absence of rows. A query that matches nothing still yields a DataSet with
        /// an empty table.
        /// </summary>
        public static DataSet dbSelect(string strConnection, string strCmd)
        {

            using (SqlConnection cDB = new SqlConnection(strConnection))
            {
                try
                {
                    cDB.Open();
                    SqlDataAdapter adap = new SqlDataAdapter();
                    adap.SelectCommand = new SqlCommand(strCmd, cDB);
                    DataSet ds = new DataSet();
                    adap.Fill(ds);

                    return ds;
                }
                catch (System.Exception e)
                { commonFunction.runLog("dbSelect execute " + strCmd + " false! ERR:" + e.Message); return null; }

            }
        }
        /// <summary>
        /// Runs the statements in list order on one command bound to the transaction. If statement
        /// 3 of 5 throws, Rollback undoes statements 1 and 2 and false is returned. An empty list
        /// commits an empty transaction and returns true.
        /// </summary>
        public static bool dbStoreTran(string strConnection, List<string> strCmd_lst)
        {
            using (SqlConnection cDB = new SqlConnection(strConnection))
            {
                cDB.Open();
                // BeginTransaction precedes the try, so a failure to open the connection or start
                // the transaction throws instead of returning false.
                SqlTransaction transaction = cDB.BeginTransaction();
                try
                {
                    SqlCommand cm = new SqlCommand();
                    cm.Connection = cDB;
                    cm.Transaction = transaction;
                    foreach (string strCmd in strCmd_lst)
                    {
                        cm.CommandText = strCmd;
                        cm.ExecuteNonQuery();
                    }
                    transaction.Commit();
                    cDB.Close();
                }
                catch (System.Exception e)
                {
                    transaction.Rollback();
                    cDB.Close();
                    commonFunction.runLog("dbStoreTran execute false! ERR:" + e.Message);
                    return false;
                }
                return true;
            }
        }

    }
}
