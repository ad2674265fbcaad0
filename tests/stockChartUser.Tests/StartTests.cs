/*
 * Builds and shows the window, then checks that its menu exists and that menuItem223 sizes it to
 * 1024 × 768 with panel1 laid out.
 */
namespace stockChartUser.Tests
{
    using System.Windows.Forms;
    using Xunit;

    public class StartTests
    {
        [Fact]
        public void TheWindowIsBuiltWithItsMenusWired()
        {
            using (FormHarness h = new FormHarness())
            {
                h.Form.Show();
                Assert.NotNull(h.Form.Menu);
                h.Get<MenuItem>("menuItem223").PerformClick();
                Assert.Equal(1024, h.Form.Width);
                Assert.Equal(768, h.Form.Height);
                Assert.True(h.Get<Panel>("panel1").Height > 0);
            }
        }
    }
}
