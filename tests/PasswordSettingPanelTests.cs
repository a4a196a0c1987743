/*
 * Checks the password panel's resource texts, the refusal of differing new passwords in
 * BeforeExec, and the wizard rule on the typed new password.
 */
using System.Linq;
using System.Windows.Forms;
using nportcmd.UI.Panel;
using Xunit;

namespace nportcmd.Tests
{
    public class PasswordSettingPanelTests
    {
        [Fact]
        public void ShowsItsResourceTexts()
        {
            var panel = new PasswordSettingPanel();
            Assert.Equal("Password", panel.Title);
            Assert.Equal("Old Password", Ui.Field<Label>(panel, "jlblOldPassword").Text);
        }

        [Fact]
        public void RefusesMismatchedNewPasswords()
        {
            var panel = new PasswordSettingPanel();
            Ui.Field<TextBox>(panel, "NewPasswordField").Text = "secret1";
            Ui.Field<TextBox>(panel, "RetypePasswordField").Text = "secret2";
            // ok starts true, so the assertion proves that BeforeExec itself returned false.
            bool ok = true;
            // The lambda stores BeforeExec's result in ok, and the returned texts are then
            // searched for the mismatch message.
            var boxes = Ui.Dismissing(() => ok = panel.BeforeExec());
            Assert.False(ok);
            Assert.Contains(boxes, b => b.Contains("do not match"));
            // A refused pair must not leave the new-password item in the outgoing data.
            Assert.DoesNotContain(panel.GetConfigurationData(), m => m.GetTag() == "IDC_PASSWORD_NEW_PASSWORD");
        }

        [Fact]
        public void WizardRefusesEmptyOrDefaultPassword()
        {
            var panel = new PasswordSettingPanel();
            // A null profile is accepted and empty fields fail.
            Assert.False(panel.ValidatePanelSettingForSecurityWizard(null));
            foreach (var name in new[] { "NewPasswordField", "RetypePasswordField" })
                Ui.Field<TextBox>(panel, name).Text = "selmeria";
            // Matching fields holding this eight-character value are still refused.
            Assert.False(panel.ValidatePanelSettingForSecurityWizard(null));
            // Under the minimum length of 4 that the panel's warning states.
            foreach (var name in new[] { "NewPasswordField", "RetypePasswordField" })
                Ui.Field<TextBox>(panel, name).Text = "abc";
            Assert.False(panel.ValidatePanelSettingForSecurityWizard(null));
            foreach (var name in new[] { "NewPasswordField", "RetypePasswordField" })
                Ui.Field<TextBox>(panel, name).Text = "Str0ng!pw";
            // Nine characters with mixed case, a digit and a symbol pass.
            Assert.True(panel.ValidatePanelSettingForSecurityWizard(null));
        }
    }
}
