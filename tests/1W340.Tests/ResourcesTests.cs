using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace _1W340.Tests
{
    /// <summary>The forms take their layout and captions from their embedded .resx.</summary>
    public class ResourcesTests
    {
        [Fact]
        public void FormReadsItsLayoutAndCaptionsFromResources()
        {
            using (AddDevice form = new AddDevice())
            {
                Control[] controls = form.Controls.Cast<Control>().ToArray();
                Assert.Equal(5, controls.Length);
                Assert.All(controls, c => Assert.False(c.Location.IsEmpty && c.Size.Width == 0));
                Assert.Equal(controls.Length, controls.Select(c => c.Location).Distinct().Count());
                Assert.False(string.IsNullOrEmpty(Ui.Find<Button>(form, "button1").Text));
                Assert.False(string.IsNullOrEmpty(form.Text));
            }
        }
    }
}
