/*
 * Keeps device-number-to-user login records in a shared static list and persists them to a text
 * file beside the executable. load fills the list from the file, and add updates or appends a
 * record by device number, then rewrites the whole file.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using LitJson;

namespace evdarix
{
    public class diancaibao_bl42x_diancaibao
    {
        //登录 数据
        private static string diancaibaologinfile = Application.StartupPath + @"\diancaibaologin.txt";  //登录 登录信息 文件
        /// <summary>
        /// Shared by load, find and add; each element holds the three keys declared below.
        /// </summary>
        public static List<JsonData> diancaibao_list = new List<JsonData>();                                  //电采包 登录信息
        public const String diancaibaobianhao = "diancaibaobianhao";                              //电采包
        public const String userid = "userid";                        //用户id
        public const String username = "username";                    //用户姓名

        public static void load()
        {
            string str = "";
            // If reading the file fails, the list is left as it was.
            if (CommonClass.commonFunction.getDataFromFile(diancaibaologinfile, ref str))
            {
               CommonClass.commonFunction.parseJson(ref diancaibao_list, str);
            }
        }
        private static void save()
        {
            // Each row is bracketed as its own element, so rows a and b become "[[a],[b]]" after
            // trimming; with no rows the text stays "[[".
            String str = "[[";
            foreach (JsonData row in diancaibao_list)
            {
                str = str + row.ToJson()  + "],[";
            }
            if (str.EndsWith("],["))
            {
                str = str.Substring(0, str.Length - 2) + "]";
            }
            CommonClass.commonFunction.saveDataToFile(diancaibaologinfile, str);
        }
        public static JsonData find(string dcbbh)
        {
            foreach (JsonData json in diancaibao_list)
            {
                // Returns the first record whose device number text matches exactly, otherwise
                // null.
                if (json[diancaibaobianhao].ToString() == dcbbh) return json;
            }
            return null;
        }
        public static void add(string dcbbh,string uid, string uname)
        {
            JsonData json = find(dcbbh);
            if (json == null)
            {
                json = new JsonData();
                json[diancaibaobianhao] = dcbbh;
                json[userid] = uid;
                json[username] = uname;
                diancaibao_list.Add(json);
            }
            else
            {
                // An existing device number keeps its single record; only the user fields are
                // replaced.
                json[userid] = uid;
                json[username] = uname;
            }
            // Saving after every add keeps the file in step with the list.
            save();
        }
    }
}
