/*
 * Loads and saves three integer settings, type, port and baud, as text entries in huiyuanka.cfg
 * through the CommonClass.commonFunction helpers.
 */
using LitJson;

namespace evdarix
{
    class huiyuankashebeishezhi
    {

        private static string cfgfile = "huiyuanka.cfg";

        public const int TYPE_NON = 0;
        public const int TYPE_ID = 1;
        public const int TYPE_IC = 2;


        public int type = 0;
        public int port = -1;
        public int baud = 0;

        /// <summary>
        /// Reads type, then port, then baud, and stops at the first value that fails to parse. That
        /// field gets its default and the method returns false; earlier fields keep their loaded
        /// values and later fields stay as they were. For example, a bad port leaves type loaded,
        /// port at -1 and baud unchanged.
        /// </summary>
        public bool loadCfg()
        {
            string t = CommonClass.commonFunction.getFromConfigFile(cfgfile, "type");
            try
            {
                type = int.Parse(t);
            }
            catch
            {
                type = 0;
                return false;
            }

            t = CommonClass.commonFunction.getFromConfigFile(cfgfile, "port");
            try
            {
                port = int.Parse(t);
            }
            catch
            {
                port = -1;
                return false;
            }

            t = CommonClass.commonFunction.getFromConfigFile(cfgfile, "baud");
            try
            {
                baud = int.Parse(t);
            }
            catch
            {
                baud = 0;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes type, port and baud in that order and returns false at the first failed write, so
        /// earlier keys may already be saved.
        /// </summary>
        public bool saveCfg()
        {
            if (!CommonClass.commonFunction.setToConfigFile(cfgfile, "type", type.ToString()))
            {
                return false;
            }
            if (!CommonClass.commonFunction.setToConfigFile(cfgfile, "port", port.ToString()))
            {
                return false;
            }
            if (!CommonClass.commonFunction.setToConfigFile(cfgfile, "baud", baud.ToString()))
            {
                return false;
            }
            return true;
        }
    }
}
