/*
 * Holds the two area status values and the JSON field names for area records as string constants.
 */
using System;
using System.Web;

namespace evdarix
{
    public class area
    {
        public const String STATE_USE = "正常";
        public const String STATE_NOUSE = "停用";

        public const String areaId = "areaId";
        public const String areaName = "areaName";
        public const String areaState = "areaState";
        public const String checkdate = "checkdate";
    }
}
