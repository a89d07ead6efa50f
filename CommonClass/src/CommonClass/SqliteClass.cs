/*
 * Creates SQLite database files and runs raw SQL text against them through System.Data.SQLite,
 * logging failures and returning false or null. createdb only makes the file. The other methods
 * each open, close and dispose their own connection, and dbStoreTran groups several statements
 * into one all-or-nothing transaction. Connections are closed explicitly on both the success and
 * the error path before returning.
 */
using System.Data;
using System.Data.SQLite;
using CommonClass;
using System.Collections.Generic;
using System.IO;

namespace CommonClass
{
    public class SqliteClass
    {

        /// <summary>
        /// Shorthand for createdb(db, false), so an existing file is kept and 2 is returned.
        /// </summary>
        public static int createdb(string db)
        {
            return createdb(db, false);
        }

        /*
         *  0: create new db success
         *  1: create new db fail because other problem
         *  2: create new db fail because file exists
         */
        public static int createdb(string db, bool createnew)
        {
            try
            {
                // With createnew true the existence check is skipped, and CreateFile writes a new
                // empty file over any existing one.
                if (File.Exists(db) && !createnew)
                {
                    return (2);
                }
                SQLiteConnection.CreateFile(db);
            }
            catch
            {
                // Any exception from the existence check or from file creation, such as a missing
                // directory, maps to 1.
                return (1);
            }

            return (0);
        }
        /// <summary>
        /// Open sits before the try, so a connection failure throws to the caller. Errors during
        /// execution are logged and return false.
        /// </summary>
        public static bool dbStore(string strConnection, string strCmd)
        {
            using (SQLiteConnection cDB = new SQLiteConnection(strConnection))
            {
                cDB.Open();
                try
                {
                    SQLiteCommand cm = new SQLiteCommand(strCmd, cDB);
                    cm.ExecuteNonQuery();
                    cDB.Close();
                }
                catch (System.Exception e)
                { 
                    cDB.Close();
                    commonFunction.runLog("dbStore execute " + strCmd + " false! ERR:" + e.Message); return false; }

                return true;
            }
        }

        /// <summary>
        /// Executes the statements in list order inside one transaction. A failure on any of them
        /// rolls back the earlier ones and returns false, while an empty list commits nothing and
        /// returns true.
        /// </summary>
        public static bool dbStoreTran(string strConnection, List<string> strCmd_lst)
        {
            using (SQLiteConnection cDB = new SQLiteConnection(strConnection))
            {
                cDB.Open();
                SQLiteTransaction transaction = cDB.BeginTransaction();
                try
                {
                    SQLiteCommand cm = new SQLiteCommand(cDB);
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




        /// <summary>
        /// Reads only the first column of the first row. NULL and no rows both give string.Empty,
        /// and an error gives string.Empty with false.
        /// </summary>
        public static bool dbSelectOneData(string strConnection, string strCmd, ref string strData)
        {
            using (SQLiteConnection cDB = new SQLiteConnection(strConnection))
            {
                cDB.Open();
                try
                {
                    SQLiteCommand cm = new SQLiteCommand(strCmd, cDB);
                    // The reader must be closed before the connection: a reader left open keeps
                    // its read lock on the file, and the next write then fails with "database is
                    // locked".
                    using (SQLiteDataReader ds = cm.ExecuteReader())
                    {
                        if (ds.Read())
                        {
                            if (ds[0] is System.DBNull)
                            {
                                strData = string.Empty;
                            }
                            else
                            {
                                strData = ds[0].ToString();
                            }
                        }
                        else
                        {
                            strData = string.Empty;
                        }
                    }
                    cDB.Close();
                }
                catch (System.Exception e)
                { cDB.Close(); commonFunction.runLog("dbSelectDataInt execute " + strCmd + " false! ERR:" + e.Message); strData = string.Empty; return false; }
                return true;
            }
        }
        /// <summary>
        /// Fills a new DataSet with every result set of the command, or returns null after logging
        /// if execution fails. Open is outside the try and throws on its own failure.
        /// </summary>
        public static DataSet dbSelect(string strConnection, string strCmd)
        {

            using (SQLiteConnection cDB = new SQLiteConnection(strConnection))
            {
                cDB.Open();
                try
                {
                    SQLiteDataAdapter adap = new SQLiteDataAdapter();
                    adap.SelectCommand = new SQLiteCommand(strCmd, cDB);
                    DataSet ds = new DataSet();
                    adap.Fill(ds);
                    cDB.Close();
                    return ds;
                }
                catch (System.Exception e)
                {
                    cDB.Close();
                    commonFunction.runLog("dbSelect execute " + strCmd + " false! ERR:" + e.Message); return null;
                }
            }
        }

    }
}
