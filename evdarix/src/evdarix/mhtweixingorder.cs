/*
 * Holds the JSON key names of an order record as string constants, with no logic. jifenma and
 * zhekou each have matching state and date keys: jifenmastate, jifenmadate, zhekoustate and
 * zhekoudate.
 */
using LitJson;

namespace evdarix
{
    public class mhtweixingorder
    {

        public const string shopid = "shopid";
        public const string danhao = "danhao";
        public const string desk_lst = "desk_lst";
        public const string jifenma = "jifenma";
        public const string jifenmastate = "jifenmastate";
        public const string totalmoney = "totalmoney";
        public const string state = "state";
        public const string zhekou = "zhekou";
        public const string zhekoustate = "zhekoustate";
        public const string checkdate = "checkdate";
        public const string zhekoudate = "zhekoudate";
        public const string jifenmadate = "jifenmadate";
        public const string userid = "userid";
    }
}
