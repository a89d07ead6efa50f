/*
 * Plain string-valued holders for order data: each orderdetails keeps its header fields, money and
 * dates included, as text, and owns a list of fooddetails lines that starts empty rather than
 * null.
 */
using System.Collections.Generic;

namespace evdarix
{
    class fooddetails
    {
        public string foodname = string.Empty;
        public string price = string.Empty;
        public string count = string.Empty;
        public string note = string.Empty;
    }
    class orderdetails
    {
        public string orderid = string.Empty;
        public string sourcetype = string.Empty;
        public string seatname = string.Empty;


        public string nichen = string.Empty;

        public string checkdate = string.Empty;//下单时间
        public string totalmoney = string.Empty;//总价
        public string delflag = string.Empty;//是否退菜

        public List<fooddetails> foods = new List<fooddetails>();
    }
}
