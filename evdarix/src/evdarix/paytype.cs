/*
 * Payment and charge categories, each with an explicit number starting at zero.
 */
namespace evdarix
{
    public enum paytype
    {
        CASH = 0, YINGHANGKA = 1, HUIYUANKA = 2, OTHER1 = 3, OTHER2 = 4, FUWUFEI = 5, XIAOFEI = 6, YOUHUI = 7
    }
}
