/*
 * Runs raw SQL text through OLE DB and reports failure as a logged message plus false or null.
 * Each call opens its own connection and calls Close on both the success and the error path,
 * besides disposing it in a using block. No state is shared between calls.
 */
using System.Data;
using System.Data.OleDb;
using CommonClass;
namespace CommonClass
{
    public class DBFDataClass
    {
        /// <summary>
        /// Returns true once ExecuteNonQuery completes, and a failure in Open or in execution is
        /// logged with the command text and returns false.
        /// </summary>
        public static bool dbStore(string strConnection, string strCmd)
        {
            using (OleDbConnection cDB = new OleDbConnection(strConnection))
            {
                try
                {
                    OleDbCommand cm = new OleDbCommand(strCmd, cDB);
                    cDB.Open();
                    cm.ExecuteNonQuery();
                    cDB.Close();
                }
                catch (System.Exception e)
                {
                    cDB.Close();
                    commonFunction.runLog("dbStore execute " + strCmd + " false! ERR:" + e.Message);
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// strData gets the first column of the first row, or string.Empty for a NULL, an empty
        /// result or an error. Open comes before the try, so an unreachable source throws to the
        /// caller instead of yielding false.
        /// </summary>
        public static bool dbSelectOneData(string strConnection, string strCmd, ref string strData)
        {
            using (OleDbConnection cDB = new OleDbConnection(strConnection))
            {
                cDB.Open();
                try
                {
                    OleDbDataAdapter adap = new OleDbDataAdapter();
                    adap.SelectCommand = new OleDbCommand(strCmd, cDB);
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
                { cDB.Close(); commonFunction.runLog("dbSelectOneData execute " + strCmd + " false! ERR:" + e.Message); strData = string.Empty; return false; }
                cDB.Close();
                return true;
            }
        }
        /// <summary>
        /// Returns every result set the command produces as tables of a new DataSet, or null after
        /// logging if anything fails.
        /// </summary>
        public static DataSet dbSelect(string strConnection, string strCmd)
        {

            using (OleDbConnection cDB = new OleDbConnection(strConnection))
            {
                try
                {
                    cDB.Open();
                    OleDbDataAdapter adap = new OleDbDataAdapter();
                    adap.SelectCommand = new OleDbCommand(strCmd, cDB);
                    DataSet ds = new DataSet();
                    adap.Fill(ds);
                    cDB.Close();
                    return ds;
                }
                catch (System.Exception e)
                { cDB.Close(); commonFunction.runLog("dbSelect execute " + strCmd + " false! ERR:" + e.Message); return null; }

            }
        }
    }
}
