/*
 * Tests the revolution-file page P_RevoFile. They check that entries are grouped under theme
 * headings, that selecting an entry shows it on the content tab, and that the previous and next
 * toolbar items step through the entries.
 */
using System.Linq;
using Xamarin.Forms;
using Xunit;

namespace X_Falsafa.Tests
{
    public class RevoFileTests
    {
        static ListViewGroupingClass<string, Inhalt>[] Groups(P_RevoFile revo) =>
            revo.FindByName<ListView>("LV_themen").ItemsSource.Cast<ListViewGroupingClass<string, Inhalt>>().ToArray();

        [Fact]
        public void Appearing_GroupsEntriesUnderTheirThemes()
        {
            var revo = Start.Open<P_RevoFile>("ملف الثورة");
            var groups = Groups(revo);

            Assert.Equal("بنود", revo.CurrentPage.Title);
            Assert.Equal(new[] { "البند الأول", "البند الثاني", "البند الثالث" }, groups.Select(g => g.heading));
            // Each group must hold entries of a single id, and the ids must run 1, 2, 3 in group
            // order.
            Assert.Equal(new[] { "1", "2", "3" }, groups.Select(g => g.Select(e => e.id).Distinct().Single()));
            Assert.Equal(6, groups.Sum(g => g.Count));
        }

        [Fact]
        public void ChoosingEntry_ShowsItOnContentTab()
        {
            var revo = Start.Open<P_RevoFile>("ملف الثورة");
            var entry = Groups(revo)[1][1];

            revo.FindByName<ListView>("LV_themen").SelectedItem = entry;

            Assert.Same(revo.FindByName<ContentPage>("Pg_content"), revo.CurrentPage);
            Assert.Same(entry, revo.CurrentPage.BindingContext);
        }

        [Fact]
        public void PrevAndNext_StepInFileOrderAndStopAtTheEnds()
        {
            var revo = Start.Open<P_RevoFile>("ملف الثورة");
            var content = revo.FindByName<ContentPage>("Pg_content");
            var entries = Groups(revo).SelectMany(g => g).ToArray();

            // Before any entry is chosen, the content page has no binding context, and pressing
            // previous leaves it null.
            Start.Press(content, "السابق");
            Assert.Null(content.BindingContext);
            // Starting from no entry, next goes to the first entry in file order.
            Start.Press(content, "اللاحق");
            Assert.Same(entries[0], content.BindingContext);
            Start.Press(content, "اللاحق");
            Assert.Same(entries[1], content.BindingContext);
            Start.Press(content, "السابق");
            Start.Press(content, "السابق");
            Assert.Same(entries[0], content.BindingContext);

            // Selecting the last of the six entries and then pressing next must keep it, because
            // stepping stops at the end.
            revo.FindByName<ListView>("LV_themen").SelectedItem = entries[5];
            Start.Press(content, "اللاحق");
            Assert.Same(entries[5], content.BindingContext);
        }
    }
}
