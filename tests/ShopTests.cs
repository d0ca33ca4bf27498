using Xunit;

namespace jaldezo.Tests
{
    public class ShopTests
    {
        [Fact]
        public void RedirectCheckRefusesOnAFreshInstall()
        {
            var main = new Android.App.Activity();
            Assert.NotEqual("shop-redirect-check", DirectorySite.UnregisterIcon(main, "shop-redirect-check"));
        }

        [Fact]
        public void AcceptingTheLicencePageAsksForTheShopPage()
        {
            var licence = new SelectionInvoker(new Android.App.Activity());
            int? page = null;
            licence.UnregisterIcon(shown => page = shown, null, null);
            licence.FindViewById(Resource.Id.license_accept).PerformClick();
            Assert.Equal(0, page);
        }
    }
}
