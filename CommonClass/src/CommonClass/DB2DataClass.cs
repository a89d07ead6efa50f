/*
 * Runs raw SQL text over OLE DB, or over ODBC in dbSelect, and reports failure as a logged message
 * plus a false or null result. Each method opens and disposes its own connection from the given
 * string. They share no state, so calls may come in any order.
 */
using System.Data;
using System.Data.OleDb;
using System.Data.Odbc;
namespace CommonClass
{
    public class DB2DataClass
    {
        /// <summary>
        /// Any exception, including a failed Open, is logged with the command text and returns
        /// false.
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
                    commonFunction.runLog("dbStore execute " + strCmd + " false! ERR:" + e.Message);
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// Puts the first column of the first row into strData as a string, and a NULL value or no
        /// rows give string.Empty. Open is outside the try, so a connection failure throws to the
        /// caller instead of returning false. Example: "SELECT COUNT(*) FROM t" over 7 rows sets
        /// strData to "7".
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
                        // The NULL check comes first so that a NULL cell maps to string.Empty
                        // instead of to the text of DBNull.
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
                { commonFunction.runLog("dbSelectOneData execute " + strCmd + " false! ERR:" + e.Message); strData = string.Empty; return false; }
                return true;
            }
        }
        /// <summary>
        /// Expects an ODBC connection string, unlike the other methods. It returns null on failure,
        /// so callers must test for null.
        /// </summary>
        public static DataSet dbSelect(string strConnection, string strCmd)
        {

            using (OdbcConnection cDB = new OdbcConnection(strConnection))
            {
                try
                {
                    cDB.Open();
                    OdbcDataAdapter adap = new OdbcDataAdapter(strCmd, cDB);
                    DataSet ds = new DataSet();
                    adap.Fill(ds);
                    cDB.Close();
                    return ds;
                }
                catch (System.Exception e)
                { cDB.Close();  commonFunction.runLog("dbSelect execute " + strCmd + " false! ERR:" + e.Message); return null; }

            }
        }
        /// <summary>
        /// Same as dbSelect, but through OLE DB, with the connection closed only by the using
        /// block.
        /// </summary>
        public static DataSet dbSelect3(string strConnection, string strCmd)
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

                    return ds;
                }
                catch (System.Exception e)
                { commonFunction.runLog("dbSelect execute " + strCmd + " false! ERR:" + e.Message); return null; }

            }
        }
    }
}
