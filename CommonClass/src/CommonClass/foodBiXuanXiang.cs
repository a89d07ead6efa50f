/*
 * Holds one option record (sjcpId, type, name, price and default flag), filled either field by
 * field or from a LitJson object read through the key constants. The two TYPE_ strings are
 * separate constant values.
 */
using System;

using LitJson;

namespace CommonClass
{
    public class foodBiXuanXiang
    {
        public const string TYPE_FENLIANG = "份量";
        public const string TYPE_KOUWEI = "口味";

        public const string sjcpId = "sjcpId";
        public const string opType = "optionType";
        public const string opName = "optionName";
        public const string opPrice = "price";
        public const string opDefault = "defaultSet";

        public string _sjcpId = string.Empty;
        public string _optype = string.Empty;
        public string _opname = string.Empty;
        public decimal _opprice;
        public bool _opdefault;

        public foodBiXuanXiang()
        { }

        public foodBiXuanXiang(JsonData fdbxx_js)
        {
            _sjcpId = fdbxx_js[sjcpId].ToString();
            _optype = fdbxx_js[opType].ToString();
            _opname = fdbxx_js[opName].ToString();
            // A price that decimal.Parse rejects is ignored, so _opprice stays 0; for example
            // "12.5" gives 12.5m and "abc" gives 0.
            try
            {
                _opprice = decimal.Parse(fdbxx_js[opPrice].ToString());
            }
            catch
            { }
            // Only "true" in any letter case sets the flag; any other text leaves it false.
            if ("true" == fdbxx_js[opDefault].ToString().ToLower())
                _opdefault = true;
        }
    }
}
