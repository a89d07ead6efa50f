/*
 * Describes the dish-category record: its JSON key names, a factory that builds a category as
 * JsonData, and two methods that turn category grid rows into quoted text. The key names also
 * serve as DataGridView column names.
 */
using System;
using System.Windows.Forms;
using CommonClass;
using LitJson;

namespace evdarix
{
    public class foodtype
    {
        public const string sjclId = "sjclId";
        public const string sjclCode = "sjclCode";
        public const string sjclName = "sjclName";
        public const string sjdlId = "sjdlId";
        public const string layer = "layer";
        public const string path = "path";
        public const string isDiscount = "isDiscount";
        public const string checkdate = "checkdate";

        /// <summary>
        /// path is always set to an empty string. isDiscount is stored as a JSON boolean, while
        /// layer and the other values are stored as strings exactly as passed.
        /// </summary>
        public static JsonData create(string _sjclId,string _sjclCode,string _sjclName,string _sjdlId,string _layer,bool _isDiscount,string _checkdate)
        {
            JsonData jd = new JsonData();
            jd[sjclId] = _sjclId;
            jd[sjclCode] = _sjclCode;
            jd[sjclName] = _sjclName;
            jd[sjdlId] = _sjdlId;
            jd[layer] = _layer;
            jd[path] = "";
            jd[isDiscount] = _isDiscount;
            jd[checkdate] = _checkdate;
            return jd;
        }

        /// <summary>
        /// Each row becomes 'name','checkdate' followed by commonFunction.CELL_SEPARATOR. An empty
        /// checkdate becomes the placeholder text "CHECKDATE", as in food.getValuesToOBROTIX, and
        /// zero rows give an empty string.
        /// </summary>
        public static string getValuesToOBROTIX(DataGridView dgv)
        {
            string returnStr = "";
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                string checkdateValue = dgv[checkdate, i].Value.ToString().Trim();
                if (0 >= checkdateValue.Length)
                {
                    checkdateValue = "CHECKDATE";
                }
                returnStr += "'" + dgv[sjclName, i].Value.ToString() + "','"
                    + checkdateValue + "'"
                    + commonFunction.CELL_SEPARATOR;
            }
            return returnStr;
        }

        /// <summary>
        /// Joins the quoted category names with commas and trims the last comma. Rows X and Y give
        /// 'X','Y', and an empty grid gives an empty string.
        /// </summary>
        public static string getNameToOBROTIX(DataGridView dgv)
        {
            string returnStr = "";
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                returnStr += "'" + dgv[sjclName, i].Value.ToString() + "',";
            }
            if (returnStr.EndsWith(","))
            {
                returnStr = returnStr.Substring(0, returnStr.Length - 1);
            }
            return returnStr;
        }
    }
}
