using System.Windows.Forms;
using App.Settings;
using c;
using Xunit;

namespace VeryTable.Tests
{
    public class LicenceAndDialogTests
    {
        [Fact]
        public void LicenceServerRefusesOnceAsked()
        {
            ProductInfo.RefreshStatus();

            Assert.Equal(0, ProductInfo.GetStatus());
        }

        [Fact]
        public void DialogAcceptsOnlyNumbersAboveZeroUpToTen()
        {
            using (SettingsForm form = new SettingsForm())
            {
                // The designer names two of the four number boxes after each other.
                TextBox pageWide = (TextBox)form.Controls.Find("txtPageWide", true)[0];
                foreach (string name in new[] { "txtVCellHeight", "txtHScaleValue", "txtForwardValue" })
                    form.Controls.Find(name, true)[0].Text = "5";

                foreach (string legal in new[] { "10", "0.5" })
                {
                    pageWide.Text = legal;
                    Assert.True(form.ValidateChildren(ValidationConstraints.None), legal);
                }
                foreach (string illegal in new[] { "0", "10.5", "x" })
                {
                    pageWide.Text = illegal;
                    Assert.False(form.ValidateChildren(ValidationConstraints.None), illegal);
                }
            }
        }
    }
}
