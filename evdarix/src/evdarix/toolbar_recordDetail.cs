/*
 * Declares two sets of string constants used as key names, each value equal to its constant's
 * name, and both repeat key sets that are also declared with the other groups of keys.
 */
using System.Windows.Forms;



namespace evdarix
{
    /// <summary>
    /// Same keys as baobiaojiezhang, except ordertype, which this class lacks.
    /// </summary>
    class dingdanxiugai
    {
        public const string totalcount = "totalcount";
        public const string seatId = "seatId";
        public const string startTime = "startTime";
        public const string endTime = "endTime";
        public const string cashUserName = "cashUserName";
        public const string totalMoney = "totalMoney";
        public const string totalMoney_needpay = "totalMoney_needpay";
        public const string danhao = "danhao";


    }
    /// <summary>
    /// Declares the same names and strings as baobiaoguadan, so keys read through either class
    /// match.
    /// </summary>
    class guadanjiezhang
    {
        //订单表字段名
        public const string danhao = "danhao";

        public const string customerNum = "customerNum";
        public const string memberId = "memberId";

        public const string totalFoods = "totalFoods";

        /// <summary>
        /// totalMoney, totalMoney_needpay, startTime, endTime, cashUserName and danhao also appear
        /// with the same text in dingdanxiugai.
        /// </summary>
        public const string totalMoney = "totalMoney";

        public const string money_serviceCharge = "money_serviceCharge";
        public const string money_discount = "money_discount";

        public const string weishuchuli_type = "weishuchuli_type";
        public const string weishuchuli_money = "weishuchuli_money";

        public const string totalMoney_needpay = "totalMoney_needpay";   //总账
        public const string totalMoney_shishou = "totalMoney_shishou";

        public const string xiaofei = "xiaofei";
        public const string money_change = "money_change";

        public const string totalCost = "totalCost";
        public const string danState = "danState";
        public const string sourceType = "sourceType";

        public const string startNote = "startNote";
        public const string startTime = "startTime";
        public const string endNote = "endNote";
        public const string endTime = "endTime";

        public const string custom_nichen = "custom_nichen";
        public const string custom_name = "custom_name";
        public const string custom_tel = "custom_tel";

        public const string createUserId = "createUserId";
        public const string createUserName = "createUserName";
        public const string cashUserId = "cashUserId";
        public const string cashUserName = "cashUserName";
        //--------------------有点菜宝但是没开台的订单---------------------
        public const string danhao1 = "danhao1";
        /// <summary>
        /// These keys spell bankCard with a capital C, as baobiaoguadan does; baobiaori and
        /// baobiaoyue use bankcard.
        /// </summary>
        public const string rmb = "rmb";
        public const string bankCard = "bankCard";
        public const string coupon = "coupon";
        public const string other = "other";
        public const string free = "free";
    }
}
