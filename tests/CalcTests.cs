using System.Collections.Generic;
using Android.Widget;
using MelveRix;
using Xunit;

namespace jaldezo.Tests
{
    public class CalcTests
    {
        [Fact]
        public void PresetSetRowAppliesPreviewsAndHelpsWithItsOwnSet()
        {
            var main = new Android.App.Activity();
            var sets = new PcitureService.ContextEditor(main, new List<PcitureService.WindowInfo>());
            List<SolbenorGroupId> applied = null, previewed = null;
            List<int> images = null;
            SolbenorGroupId help = 0;
            sets.UnregisterIcon(combi => applied = combi, (combi, pictures) => { previewed = combi; images = pictures; }, id => help = id);
            var list = new ListView(main) { Adapter = sets };
            sets.Add(new PcitureService.WindowInfo { ud = SolbenorGroupId.OptionSingleMarking });
            var set = new PcitureService.WindowInfo { ub = "<i>Triple.</i> + Round", nodeInstance = "Lines", ud = SolbenorGroupId.OptionSingleRound };
            set.reasonLength.Add(SolbenorGroupId.OptionSingleTriple);
            set.uc.Add(Resource.Drawable.strip_1);
            sets.Add(set);

            var row = list.GetChildAt(1);
            Assert.Equal("Triple. + Round", ((TextView)row.FindViewById(Resource.Id.dialog_set_item_text)).Text);
            Assert.Equal("Lines", ((TextView)row.FindViewById(Resource.Id.dialog_set_item_name)).Text);
            row.FindViewById(Resource.Id.dialog_set_item_show).PerformClick();
            row.FindViewById(Resource.Id.dialog_set_item_remove).PerformClick();
            row.FindViewById(Resource.Id.dialog_set_item_add).PerformClick();
            Assert.Same(set.reasonLength, applied);
            Assert.Same(set.reasonLength, previewed);
            Assert.Same(set.uc, images);
            Assert.Equal(SolbenorGroupId.OptionSingleRound, help);
        }

        [Fact]
        public void CombinationRowShowsItsSummaryPhraseAndActsOnItsOwnOptions()
        {
            var main = new Android.App.Activity();
            var combinations = new PcitureService.AddinLoader(main, new List<PcitureService.DatabaseInfo>());
            List<SolbenorGroupId> shown = null, applied = null;
            combinations.UnregisterIcon(combi => applied = combi, combi => shown = combi);
            var list = new ListView(main) { Adapter = combinations };
            combinations.Add(new PcitureService.DatabaseInfo { ua = "" });
            var pair = new PcitureService.DatabaseInfo { ua = "<b>Axis:</b>И невидимый в зное песок...<br />" };
            pair.reasonLength.Add(SolbenorGroupId.OptionSingleAxis);
            pair.reasonLength.Add(SolbenorGroupId.OptionSingleCenter);
            combinations.Add(pair);

            var row = list.GetChildAt(1);
            Assert.Equal("Axis:" + main.Resources.GetString(Resource.String.context_limit) + "\n", ((TextView)row.FindViewById(Resource.Id.dialog_reference_item_text)).Text);
            row.FindViewById(Resource.Id.dialog_reference_item_in).PerformClick();
            Assert.Same(pair.reasonLength, shown);
            Assert.Null(applied);
            row.FindViewById(Resource.Id.dialog_reference_item_out).PerformClick();
            Assert.Same(pair.reasonLength, applied);
        }
    }
}
