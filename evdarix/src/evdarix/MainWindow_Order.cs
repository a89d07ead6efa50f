/*
 * String constants for order operations, order states and order types, and payitem, one payment
 * entry that pairs a paytype with an amount. payitem.find looks up an entry by its type in a list
 * of such entries.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using CommonClass;
using LitJson;

namespace evdarix
{
    public class order_chuli
    {
        public const string NEW = "开台"; //开台 
        public const string XIUGAI = "修改"; //修改
        public const string TUICAI = "退菜"; //退菜
        public const string XIADIAN = "下单"; //下单
        public const string GUADAN = "挂单"; //挂单
        public const string JIEZHANG = "结账"; //结账
        public const string QINGTAI = "清台"; //清台
        public const string HUANTAI = "换台"; //换台
    }
    public class orderstate
    {
        public const string NEW = "新订单"; //开台 
        public const string XIADIAN_BUFEN = "部份已下单"; //下单
        public const string XIADIAN = "已下单"; //下单
        public const string ZHANCHUN = "暂存";
        public const string GUADAN = "挂单"; //挂单
        public const string JIEZHANG = "已结账"; //结账
        public const string QINGTAI = "已清台"; //清台
    }

    public class order_type
    {
        public const string KC = "快餐";
        public const string TD = "退单";
    }
    public class payitem
    {
        public paytype type;
        public decimal money;
        /// <summary>
        /// Walks the list in order and returns the first entry whose type equals pt. It returns
        /// null when no entry matches or the list is empty.
        /// </summary>
        public static payitem find(List<payitem> pi_lst, paytype pt) {
            foreach (payitem a in pi_lst)
            {
                if (a.type == pt)
                {
                    return a;
                }

            }

            return null;
        }
        /// <summary>
        /// New entries start with 1 here and an empty beizhu unless the caller sets them.
        /// </summary>
        public int pay_jiajian = 1;
        public string beizhu = string.Empty;
    }
}
