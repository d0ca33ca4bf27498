using System.Collections.Generic;
using Android.Views;
using Xunit;

namespace jaldezo.Tests
{
    public class ShopTests
    {
        [Fact]
        public void AcceptingTheLicencePageAsksForTheShopPage()
        {
            var licence = new SelectionInvoker(new Android.App.Activity());
            int? page = null;
            licence.UnregisterIcon(shown => page = shown, null, null);
            licence.FindViewById(Resource.Id.license_accept).PerformClick();
            Assert.Equal(0, page);
        }

        [Fact]
        public void EachLinkRowReportsTheEntryItShows()
        {
            var shop = new Android.App.Activity();
            var links = new FormInfo(shop, new List<DeploymentDesigner>(), new FormList(shop));
            links.Add(new DeploymentDesigner((PluginFactory)Resource.Drawable.MelveRix_persona, "Web", "", "", "web"));
            links.Add(new DeploymentDesigner((PluginFactory)Resource.Drawable.MelveRix_inbox, "Mail", "", "", "mail"));
            links.Add(new DeploymentDesigner((PluginFactory)Resource.Drawable.MelveRix_persona, "Web", "", "", ""));
            var clicked = new List<string>();
            links.SetItemClickHandler(clicked.Add);

            View row = links.GetView(0, null, null);
            row.FindViewById(Resource.Id.imageButton).PerformClick();
            // The row is reused for the second entry, as a list view does when scrolling.
            links.GetView(1, row, null);
            row.FindViewById(Resource.Id.imageButton).PerformClick();

            Assert.Equal(new[] { Resource.Drawable.MelveRix_persona.ToString(), Resource.Drawable.MelveRix_inbox.ToString() }, clicked);
            // An entry without a link has no button.
            Assert.Equal(ViewStates.Gone, links.GetView(2, null, null).FindViewById(Resource.Id.imageButton).Visibility);
        }
    }
}
