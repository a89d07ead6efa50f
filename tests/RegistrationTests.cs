using evdarix;
using LitJson;
using Xunit;

namespace tests
{
    /// <summary>
    /// Registration: the shop's details saved through the terminal's processor on the real
    /// server, and phone activation, which the platform's SMS check (the stand-in) always refuses.
    /// </summary>
    [Collection("server")]
    public class RegistrationTests : IClassFixture<PlatformFixture>
    {
        /// <summary>The record zhuche_shopinfo_modify saves: the details and flag_zhuche "1"; no phone number.</summary>
        private static JsonData details(string name)
        {
            JsonData shopinfo = new JsonData();
            shopinfo[shop.shopname] = name;
            shopinfo[shop.shopaddr] = "Road 11";
            shopinfo[shop.shoptype] = sub_zhuche.shoptypes[1];
            shopinfo[shop.lianxidanhua] = "021-5550011";
            shopinfo[shop.lianxiren] = "Wang";
            shopinfo[shop.lianxiren_dianhua] = "";
            shopinfo[shop.lianxiren_qq] = "11011";
            shopinfo[shop.flag_zhuche] = shop.FLAG_ZHUCHE_REGED;
            shopinfo[shop.zhuchema] = "";
            return shopinfo;
        }

        [Fact]
        public void SavingTheShopsDetailsRegistersTheShop()
        {
            Assert.Equal(2, processor.saveShopInfo(details("RegShop11")));

            // what sub_zhuche reads back and shows
            JsonData read = appFunction.loadShopInfo();
            Assert.Equal("RegShop11", read[shop.shopname].ToString());
            Assert.Equal(sub_zhuche.shoptypes[1], read[shop.shoptype].ToString());
            Assert.Equal(shop.FLAG_ZHUCHE_REGED, read[shop.flag_zhuche].ToString());
        }

        [Fact]
        public void PhoneActivationIsRefusedByThePlatformsCheck()
        {
            // zhuche_modifymobile.getCheckMsg_thread: anything but 2 opens sub_zhuche_duanxin instead
            Assert.Equal(-2, processor.obrotix_checkMsg("13900011011", "OBROTIX123456"));
        }

        [Fact]
        public void AShopWithoutANameReadsBackAsNotRegistered()
        {
            JsonData unnamed = details("");
            unnamed[shop.flag_zhuche] = shop.FLAG_ZHUCHE_NO_REG;
            Assert.Equal(2, processor.saveShopInfo(unnamed));

            JsonData read = new JsonData();
            Assert.Equal(1, processor.getShopInfo(ref read));
            Assert.Null(appFunction.loadShopInfo());
        }
    }
}
