/*
 * Tests drive the settings dialog through its named controls, found with Ui.Find. Each test wraps
 * an AppSettings in an AppSession, opens the dialog, edits or clicks controls, then checks the
 * control texts or the settings object. Most values are saved on the OK click, but the phone
 * fields reach session.Cfg as soon as they change.
 */
using System.Windows.Forms;
using Obsalin;
using Xunit;
using Z.ExtensionMethods;

namespace BezaatComEgypt.Tests
{
    public class SettingDialogTests
    {
        /// <summary>
        /// Show rather than ShowDialog does not block, so the test can use the controls while the
        /// form is open; callers dispose it with using.
        /// </summary>
        private static FrmBezaatComEgyptSetting Open(AppSession session)
        {
            var dialog = new FrmBezaatComEgyptSetting(session);
            dialog.Show();
            return dialog;
        }

        [Fact]
        public void ShowsTheSettingsAndOkSavesThem()
        {
            // The password is stored encrypted, so the dialog should decrypt it for display and
            // encrypt it again on save.
            var cfg = new AppSettings { Username = "demo", Password = "secret".EncryptRSA(""), IntervalDetailMin = 3, FilterUrls = "ad/1" };
            var session = new AppSession("ACC", "7", cfg);
            using (var dialog = Open(session))
            {
                Assert.Equal("demo", Ui.Find<TextBox>(dialog, "Username").Text);
                Assert.Equal("secret", Ui.Find<TextBox>(dialog, "Password").Text);
                Assert.Equal("3", Ui.Find<TextBox>(dialog, "IntervalDetailMin").Text);
                Assert.Equal("ad/1", Ui.Find<TextBox>(dialog, "FilterUrls").Text);

                // The later assertions expect a cleared IntervalListMax to be saved as 2 and the
                // trailing semicolon in FilterUrls to be dropped.
                Ui.Find<TextBox>(dialog, "IntervalListMax").Text = "";
                Ui.Find<TextBox>(dialog, "FilterUrls").Text = "ad/1;ad/2;";
                Ui.Find<TextBox>(dialog, "Password").Text = "other";
                Ui.Find<Button>(dialog, "btnOK").PerformClick();
            }
            Assert.Equal(2, cfg.IntervalListMax);
            Assert.Equal(3, cfg.IntervalDetailMin);
            Assert.Equal("ad/1;ad/2", cfg.FilterUrls);
            // The stored value must differ from the typed text, yet decrypt back to it.
            Assert.NotEqual("other", cfg.Password);
            Assert.Equal("other", cfg.Password.DecryptRSA(""));
        }

        [Fact]
        public void OkWithABadIntervalSaysSoAndStaysOpen()
        {
            using (var dialog = Open(new AppSession("ACC", "7", new AppSettings())))
            using (var timer = new Timer { Interval = 100 })
            {
                string shown = null;
                // The OK click blocks inside a modal box; this tick records that box's title and
                // closes it so PerformClick can return.
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms)
                        if (form.Modal) { shown = form.Text; form.Close(); return; }
                };
                timer.Start();
                Ui.Find<TextBox>(dialog, "IntervalListMin").Text = "one";
                Ui.Find<Button>(dialog, "btnOK").PerformClick();
                Assert.Equal(dialog.Text, shown);
                // None means the dialog did not accept and close.
                Assert.Equal(DialogResult.None, dialog.DialogResult);
            }
        }

        [Fact]
        public void ResetDefaultShowsTheDefaults()
        {
            var session = new AppSession("ACC", "7", new AppSettings { Username = "demo", IntervalListMax = 9, IsSaveOnlyHasPhone = true });
            using (var dialog = Open(session))
            {
                // Reset refills the controls with defaults: an empty username, 5 for
                // IntervalListMax and an unchecked phone box.
                Ui.Find<Button>(dialog, "BtnReset").PerformClick();
                Assert.Equal("", Ui.Find<TextBox>(dialog, "Username").Text);
                Assert.Equal("5", Ui.Find<TextBox>(dialog, "IntervalListMax").Text);
                Assert.False(Ui.Find<CheckBox>(dialog, "IsSaveOnlyHasPhone").Checked);
            }
        }

        [Fact]
        public void PhoneFormatAndInitialsGiveTheInfo()
        {
            var session = new AppSession("ACC", "7", new AppSettings());
            using (var dialog = Open(session))
            {
                Ui.Find<ComboBox>(dialog, "PhoneFormat").SelectedIndex = 0;
                Ui.Find<TextBox>(dialog, "FilterPhoneInitial").Text = "10;11";
                string info = Ui.Find<Label>(dialog, "FilterPhoneInitialInfo").Text;
                Assert.Contains("+2010", info);
                Assert.Contains("+2011", info);
                // There is no OK click here, so these values are written as the controls change.
                Assert.Equal("Egypt (+20)", session.Cfg.PhoneFormat);
                Assert.Equal("10;11", session.Cfg.FilterPhoneInitial);
            }
        }
    }
}
