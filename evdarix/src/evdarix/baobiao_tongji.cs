/*
 * Groups of string constants, one class per group, where each value equals its constant's own
 * name, so code can index rows or JSON by these constants instead of literals. Many keys repeat
 * across classes with the same text, so a value stored under one class's key is found under
 * another's. They differ only where the text itself differs, such as bankcard versus bankCard.
 */
namespace evdarix
{
    /// <summary>
    /// Several keys here have the same text as order_fooditem constants that carry other C# names:
    /// sjcpName matches foodName, amount matches count, price matches foodPrice, units matches
    /// foodDanwei and checkdate matches datetime_xiadan.
    /// </summary>
    class baobiaocaiping
    {
        /// <summary>
        /// The same "totalcount" text is also declared in baobiaocailei, baobiaojiezhang,
        /// baobiaotuicai, yuangongjixiao and yuangongdiancaimingxi.
        /// </summary>
        public const string totalcount = "totalcount";
        public const string sjcpName = "sjcpName";
        public const string amount = "amount";
        public const string price = "price";
        public const string units = "units";
        public const string costPrice = "costPrice";
        public const string yingshou = "yingshou";
        public const string shishou = "shishou";
        public const string youhui = "youhui";
        public const string lirun = "lirun";

        public const string checkdate = "checkdate";
    }

    class baobiaocailei
    {
        public const string totalcount = "totalcount";
        public const string sjclName = "sjclName";
        public const string amount = "amount";
        public const string price = "price";
        /// <summary>
        /// Same text as order_fooditem.discountprice, so a column filled from an order item under
        /// that key can be read back with this constant.
        /// </summary>
        public const string price_discount = "price_discount";
        public const string youhui = "youhui";
        public const string costPrice = "costPrice";
        public const string lirun = "lirun";
    }

    /// <summary>
    /// Declares the same names with the same strings as guadanjiezhang, so keys taken from either
    /// class match.
    /// </summary>
    class baobiaoguadan
    {
        public const string danhao = "danhao";

        public const string customerNum = "customerNum";
        public const string memberId = "memberId";

        public const string totalFoods = "totalFoods";

        public const string totalMoney = "totalMoney";

        public const string money_serviceCharge = "money_serviceCharge";
        public const string money_discount = "money_discount";

        public const string weishuchuli_type = "weishuchuli_type";
        public const string weishuchuli_money = "weishuchuli_money";

        public const string totalMoney_needpay = "totalMoney_needpay";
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
        /// These keys spell bankCard with a capital C, unlike baobiaori and baobiaoyue, which use
        /// bankcard, so the two spellings name different keys.
        /// </summary>
        public const string rmb = "rmb";
        public const string bankCard = "bankCard";
        public const string coupon = "coupon";
        public const string other = "other";
        public const string free = "free";

    }

    /// <summary>
    /// Its first eight keys match dingdanxiugai; ordertype is the only key that class lacks.
    /// </summary>
    class baobiaojiezhang
    {
        public const string totalcount = "totalcount";
        public const string seatId = "seatId";
        public const string startTime = "startTime";
        public const string endTime = "endTime";
        public const string cashUserName = "cashUserName";
        public const string totalMoney = "totalMoney";
        public const string totalMoney_needpay = "totalMoney_needpay";
        public const string danhao = "danhao";
        public const string ordertype = "ordertype";
    }

    /// <summary>
    /// Every key here has the same text as an order_fooditem constant: sjcpName is foodName, amount
    /// is count, units is foodDanwei, price is foodPrice, checkdate is datetime_xiadan, sjclName is
    /// foodTypeName and loginName is dianDanUserName.
    /// </summary>
    class baobiaotuicai
    {
        public const string totalcount = "totalcount";

        public const string danhao = "danhao";
        public const string sjcpName = "sjcpName";
        public const string amount = "amount";
        public const string units = "units";
        public const string price = "price";
        public const string checkdate = "checkdate";
        public const string sjclName = "sjclName";
        public const string tuicailiyou_name = "tuicailiyou_name";
        public const string loginName = "loginName";
    }

    /// <summary>
    /// Same keys as baobiaoyue, except that this class has day where that one has month.
    /// </summary>
    class baobiaori
    {
        public const string day = "day";

        public const string danNum = "danNum";

        public const string yingshou = "yingshou";
        public const string shishou = "shishou";

        public const string cost = "cost";
        public const string lirun = "lirun";
        public const string youhui = "youhui";

        public const string customerNum = "customerNum";
        public const string renjun = "renjun";

        public const string rmb = "rmb";                        //人民币
        public const string bankcard = "bankcard";              //银行卡
        public const string coupon = "coupon";                  //代金卷
        public const string money_serviceCharge = "money_serviceCharge";//服务费
        public const string xiaofei = "xiaofei";                //会员卡消费
        public const string free = "free";                      //免单
        public const string other = "other";                    //其它
    }
    class baobiaoyue
    {
        public const string month = "month";
        public const string danNum = "danNum";
        public const string yingshou = "yingshou";
        public const string shishou = "shishou";
        public const string cost = "cost";
        public const string lirun = "lirun";
        public const string youhui = "youhui";
        public const string customerNum = "customerNum";
        public const string renjun = "renjun";
        public const string rmb = "rmb";                        //人民币
        public const string bankcard = "bankcard";              //银行卡
        public const string coupon = "coupon";                  //代金卷
        public const string money_serviceCharge = "money_serviceCharge";//服务费
        public const string xiaofei = "xiaofei";                //会员卡消费
        public const string free = "free";                      //免单
        public const string other = "other";                    //其它    
    }
    /// <summary>
    /// Shares totalMoney, totalMoney_needpay, shishou, youhui and customerNum with other classes
    /// here; its bank key is bankCard, not bankcard.
    /// </summary>
    class baobiaoxiaopiao_zhonghe
    {
        public const string totalMoney = "totalMoney";                      //总销售额
        public const string totalMoney_weijiezhang = "totalMoney_weijiezhang";//未结账的销售额
        public const string rmb = "rmb";                                    //人民币收入
        public const string bankCard = "bankCard";                          //银行卡
        public const string huiyuanka = "huiyuanka";                        //会员卡
        public const string other1 = "other1";                              //其它1
        public const string other2 = "other2";                              //其它2
        public const string dancount = "dancount";                          //单次
        public const string customerNum = "customerNum";                    //就餐人数
        public const string pingjun_dan = "pingjun_dan";                    //平均单次消费
        public const string pingjun_ren = "pingjun_ren";                    //平均人数消费
        public const string zhekou_weishuchuli = "zhekou_weishuchuli";      //折扣/未处理
        public const string totalMoney_needpay = "totalMoney_needpay";      //应收
        public const string shishou = "shishou";                            //实收
        public const string totalMoney_shitui = "totalMoney_shitui";        //退菜造成损失
        public const string youhui = "youhui";                              //折扣(给的优惠、折扣)
    }
    /// <summary>
    /// Both keys also appear with the same text elsewhere: totalMoney in baobiaoguadan and
    /// baobiaojiezhang, checkdate in baobiaocaiping and baobiaotuicai.
    /// </summary>
    class baobiaoxiaopiao_rishouru
    {
        public const string totalMoney = "totalMoney";
        public const string checkdate = "checkdate";    
    }
    /// <summary>
    /// Uses a generic name key where the other classes use sjcpName or sjclName; amount and price
    /// match those classes.
    /// </summary>
    class baobiaoxiaopiao_caipingcailei
    {
        public const string name = "name";
        public const string amount = "amount";
        public const string price = "price";
    }
    /// <summary>
    /// loginName has the same text as order_fooditem.dianDanUserName, and amount and price match
    /// its count and foodPrice keys.
    /// </summary>
    class yuangongjixiao 
    {
        public const string totalcount = "totalcount";
        public const string loginName = "loginName";
        public const string userName = "userName";
        public const string dan_count = "dan_count";
        public const string amount = "amount";
        public const string price = "price";
    }

    /// <summary>
    /// Same keys as yuangongjixiao, but with sjcpName in place of dan_count.
    /// </summary>
    class yuangongdiancaimingxi 
    {
        public const string totalcount = "totalcount";

        public const string loginName = "loginName";
        public const string userName = "userName";
        public const string sjcpName = "sjcpName";
        public const string amount = "amount";
        public const string price = "price";
    }
}
