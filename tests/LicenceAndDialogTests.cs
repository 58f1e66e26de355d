/*
 * Checks that a refreshed licence status reads 0 from the stub server, and that the settings
 * dialog validates with its designer defaults and takes a cell value only above zero and up to
 * ten.
 */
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
        public void DialogKeepsItsDefaultsAndTakesCellValuesAboveZeroUpToTen()
        {
            using (SettingsForm form = new SettingsForm())
            {
                // The designer's values: page width 200, scale 150, cell values 2.5 and 5.
                Assert.True(form.ValidateChildren(ValidationConstraints.None));

                // Find with true searches nested containers too; ValidationConstraints.None
                // validates every child, so one bad field makes ValidateChildren false.
                TextBox forward = (TextBox)form.Controls.Find("txtForwardValue", true)[0];
                foreach (string legal in new[] { "10", "0.5" })
                {
                    forward.Text = legal;
                    Assert.True(form.ValidateChildren(ValidationConstraints.None), legal);
                }
                foreach (string illegal in new[] { "0", "10.5", "x" })
                {
                    forward.Text = illegal;
                    Assert.False(form.ValidateChildren(ValidationConstraints.None), illegal);
                }
            }
        }
    }
}
