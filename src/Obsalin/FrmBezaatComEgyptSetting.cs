/*
 * Settings dialog that copies an AppSession's configuration (login, per-step intervals,
 * blocked-URL filter, phone format and phone-prefix filter) into its controls and writes the
 * edited values back. Load fills the controls through SetCfg and then sets SdhInit, so later edits
 * to the phone format or prefix text rebuild the prefix preview through SetFilterPhoneInitial. The
 * phone-format, save-only-with-phone and prefix handlers write to Session.Cfg as soon as they run,
 * while the remaining fields reach Session.Cfg only in btnOK_Click. Reset loads a fresh
 * AppSettings into the controls only. The constructor applies translated texts and registers the
 * form in App.TranslateForms.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Sunny.UI;
using Z.ExtensionMethods;


namespace Obsalin
{
    public partial class FrmBezaatComEgyptSetting : UIEditForm
    {
        /// <summary>
        /// Shared session whose Cfg is read on Load and written by the handlers and by OK.
        /// </summary>
        private AppSession Session;
        /// <summary>
        /// Stays false until Load has finished SetCfg, so change events raised while the controls
        /// are first filled do not rebuild the prefix preview. After that, Reset's SetCfg does
        /// trigger the preview.
        /// </summary>
        private bool SdhInit = false;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private UITabControl Tab1;
        private TabPage TabOptions;
        private TabPage TabFilters;
        private UITextBox FilterUrls;
        private UILabel LblFilterUrls;
        private UILabel LblSecond1;
        private UITextBox IntervalListMin;
        private UILabel LblIntervalList;
        private UILabel uiLabel11;
        private UITextBox IntervalListMax;
        private UILabel uiLabel7;
        private UITextBox IntervalNextPageMax;
        private UILabel LblSecond2;
        private UITextBox IntervalNextPageMin;
        private UILabel LblIntervalNextPage;
        private UILabel uiLabel1;
        private UITextBox IntervalDetailMax;
        private UILabel LblSecond3;
        private UITextBox IntervalDetailMin;
        private UILabel LblIntervalDetail;
        private UISymbolButton BtnReset;
        private UITextBox Password;
        private UILabel LblPassword;
        private UITextBox Username;
        private UILabel LblUsername;
        private UILabel LblLogin;
        private UILabel LblInterval;
        private UILabel LblOptions;
        private UICheckBox IsSaveOnlyHasPhone;
        private UILabel FilterPhoneInitialInfo;
        private UITextBox FilterPhoneInitial;
        private UILabel LblPhoneFormat;
        private UILabel LblFilterPhoneInitial;
        private UIComboBox PhoneFormat;

        public FrmBezaatComEgyptSetting(AppSession session)
		{
            InitializeComponent();

            Session = session;

            // Gives the tab pages the form's background colour.
            TabOptions.BackColor = this.BackColor;
            TabFilters.BackColor = this.BackColor;

            App.TranslateForms.Add(this);
            TranslateForm();
        }

        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Writes the format into the configuration immediately, before OK is pressed.
            Session.Cfg.PhoneFormat = PhoneFormat.Text;
            if (SdhInit)
                SetFilterPhoneInitial();
        }

        private void FrmBezaatComEgyptSetting_Load(object sender, EventArgs e)
        {
            // Set configuration
            SetCfg(Session.Cfg);

            SdhInit = true;
            SetFilterPhoneInitial();
        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            // Reset configuration
            var cfg = new AppSettings();
            // Only the controls change here, but any of the handlers above that run because of the
            // new values also write to Session.Cfg.
            SetCfg(cfg);
        }

        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            // Save Only Has Phone
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Records the stage reached (0 while copying the phone fields, 2 during defaults, 3
            // during saving) so the debug log shows where an exception came from.
            int index = 0;
            try
            {
                // Set FilterPhoneInitial
                Session.Cfg.PhoneFormat = PhoneFormat.Text;
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;

                // Validate
                index = 2;
                // An empty interval box falls back to a minimum of 1 or a maximum of 2 so that
                // Convert.ToInt32 below receives a number.
                if (IntervalListMin.Text == "")
                {
                    IntervalListMin.Text = "1";
                }
                if (IntervalListMax.Text == "")
                {
                    IntervalListMax.Text = "2";
                }
                if (IntervalNextPageMin.Text == "")
                {
                    IntervalNextPageMin.Text = "1";
                }
                if (IntervalNextPageMax.Text == "")
                {
                    IntervalNextPageMax.Text = "2";
                }
                if (IntervalDetailMin.Text == "")
                {
                    IntervalDetailMin.Text = "1";
                }
                if (IntervalDetailMax.Text == "")
                {
                    IntervalDetailMax.Text = "2";
                }
                // Removes only one trailing separator, so "a;b;;" becomes "a;b;".
                if (FilterUrls.Text.Right(1) == ";")
                {
                    FilterUrls.Text = FilterUrls.Text.Left(FilterUrls.Text.Length - 1);
                }

                // Save
                index = 3;
                Session.Cfg.Username = Username.Text;
                // The password is stored encrypted. SetCfg decrypts it again for display.
                Session.Cfg.Password = Password.Text.EncryptRSA("");
                Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
                // Non-numeric text makes Convert.ToInt32 throw, and the catch handles it.
                // Username, Password and IsSaveOnlyHasPhone have already been assigned at that
                // point, and LastUpdate is not stamped.
                Session.Cfg.IntervalListMin = Convert.ToInt32(IntervalListMin.Text);
                Session.Cfg.IntervalListMax = Convert.ToInt32(IntervalListMax.Text);
                Session.Cfg.IntervalNextPageMin = Convert.ToInt32(IntervalNextPageMin.Text);
                Session.Cfg.IntervalNextPageMax = Convert.ToInt32(IntervalNextPageMax.Text);
                Session.Cfg.IntervalDetailMin = Convert.ToInt32(IntervalDetailMin.Text);
                Session.Cfg.IntervalDetailMax = Convert.ToInt32(IntervalDetailMax.Text);
                Session.Cfg.FilterUrls = FilterUrls.Text;

                Session.LastUpdate = DateTime.UtcNow;
            }
            catch (Exception ex)
            {
                App.Debug($"<< {index} - {ex.Message}", "");
                // Setting DialogResult to None keeps the modal dialog open so the user can correct
                // the input.
                DialogResult = DialogResult.None;
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (SdhInit)
                SetFilterPhoneInitial();
        }

        /// <summary>
        /// Copies every editable setting from cfg into the controls without touching Session.Cfg
        /// directly.
        /// </summary>
        public void SetCfg(AppSettings cfg)
        {
            Username.Text = cfg.Username;
            // The password box is cleared first so an empty stored password leaves it blank rather
            // than keeping the previous text.
            Password.Text = "";
            FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            // FindStringExact returns -1 when the stored format is not in the list, which leaves
            // no item selected.
            PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);
            if (!string.IsNullOrEmpty(cfg.Password))
            {
                Password.Text = cfg.Password.DecryptRSA("");
            }
            IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;
            IntervalListMin.Text = cfg.IntervalListMin.ToString();
            IntervalListMax.Text = cfg.IntervalListMax.ToString();
            IntervalNextPageMin.Text = cfg.IntervalNextPageMin.ToString();
            IntervalNextPageMax.Text = cfg.IntervalNextPageMax.ToString();
            IntervalDetailMin.Text = cfg.IntervalDetailMin.ToString();
            IntervalDetailMax.Text = cfg.IntervalDetailMax.ToString();
            FilterUrls.Text = cfg.FilterUrls;
        }

        /// <summary>
        /// Sets the caption and control texts from BaseConfig&lt;CT&gt;.Current. The same Options
        /// text is used for the window title, the first tab and its label.
        /// </summary>
        public void TranslateForm()
        {
            var ct = BaseConfig<CT>.Current;
            this.Text = ct.Options;
            TabOptions.Text = ct.Options;
            TabFilters.Text = ct.Filters;
            LblLogin.Text = ct.Login;
            LblUsername.Text = ct.Username;
            LblPassword.Text = ct.Password;
            LblOptions.Text = ct.Options;
            IsSaveOnlyHasPhone.Text = ct.IsSaveOnlyHasPhone;
            LblInterval.Text = ct.Interval;
            LblIntervalList.Text = ct.GetList;
            LblIntervalNextPage.Text = ct.NextPage;
            LblIntervalDetail.Text = ct.GetDetail;
            LblSecond1.Text = ct.Seconds;
            LblSecond2.Text = ct.Seconds;
            LblSecond3.Text = ct.Seconds;
            LblFilterUrls.Text = ct.FilterBlockedUrls;
            BtnReset.Text = ct.ResetDefault;
        }

        /// <summary>
        /// Removes a fixed character sequence from the prefix text, stores the result in
        /// Session.Cfg and builds the preview label. When both the phone format and the prefixes
        /// are present, each prefix becomes country code + prefix + a fixed suffix, and the entries
        /// are joined. For example, two prefixes give two joined entries sharing the same country
        /// code.
        /// </summary>
        public void SetFilterPhoneInitial()
        {
            string info = "";
            try
            {
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace(Module1.SERT("큚", 580309117), "");
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;

                if (!string.IsNullOrEmpty(PhoneFormat.Text) && !string.IsNullOrEmpty(FilterPhoneInitial.Text))
                {
                    // The country code is the part of the selected format text between two fixed
                    // markers.
                    string countryCode = PhoneFormat.Text.GetBetween(Module1.SERT("믤", 306297804), Module1.SERT("싵", 1333052124));
                    if (!string.IsNullOrEmpty(FilterPhoneInitial.Text))
                    {
                        // StringSplitOptions.None keeps empty pieces, so a doubled separator adds
                        // an entry containing only the country code and suffix.
                        string[] initials = FilterPhoneInitial.Text.Split(new[] { Module1.SERT("꾯", 486387604) }, StringSplitOptions.None);
                        var items = new List<string>();
                        foreach (string initial in initials)
                        {
                            items.Add(string.Concat(countryCode, initial, Module1.SERT("糳糳", 320109707)));
                        }
                        info = string.Join(Module1.SERT("鑘鑔", 1898746996), items);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is only logged, and info stays empty.
                App.Debug(Module1.SERT("࣠ࣖࣇࣵࣚࣟࣇࣖࣁࣣࣺࣛࣜࣝࣖࣝࣚࣇ࣒ࣚࣟࢉ\u0893", 543361203) + ex.Message, Module1.SERT("͕͢͢Ϳ͢", 1536426768));
            }
            // Runs even after an error, so the label always ends with the translated phone-initial
            // text.
            FilterPhoneInitialInfo.Text = info + Module1.SERT("홤홪", 295949898) + BaseConfig<CT>.Current.PhoneInitial;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container when disposing managed resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
