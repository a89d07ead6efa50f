/*
 * Holds the JSON key names of a coupon record as constants, with no logic.
 */
using LitJson;

namespace evdarix
{
    public class mhtweixingcoupon
    {
        public const string couponid = "couponid";
        public const string discount = "discount";
        public const string promotion_name = "promotion_name";
    }
}
