/*
 * Edits application settings by copying values between an AppSettings object and the form's
 * controls, and writing edits back into the session's Cfg. SetCfg fills the controls, either from
 * the session's settings or, on reset, from a new AppSettings; btnOK_Click reads them back, fills
 * empty interval boxes with fallback numbers, converts them to integers and stamps
 * Session.LastUpdate. Some handlers write single values into Session.Cfg as soon as they change,
 * before OK is pressed. The SdhInit flag is set only once Load has run, so the phone-prefix
 * preview is not rebuilt while controls are first being filled.
 */
using System;
using System.Collections.Generic;

namespace Obsalin
{
	public partial class FrmTalleTixSetting : Sunny.UI.UIEditForm
	{
		public FrmTalleTixSetting(AppSession session)
		{
			InitializeComponent();

			Session = session;
			TabOptions.BackColor = BackColor;
			TabFilters.BackColor = BackColor;

			// SdhInit is still false here, so filling the controls does not build the phone-prefix
			// preview; Load runs SetCfg again and then builds it.
			SetCfg(Session.Cfg);

			App.TranslateForms.Add(this);
			TranslateForm();
		}

		void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The chosen format reaches the live session config at once, without waiting for OK.
			Session.Cfg.PhoneFormat = PhoneFormat.Text;
			if (SdhInit) SetFilterPhoneInitial();
		}

		private AppSession Session;
		/// <summary>
		/// Stays false until Load has repopulated the controls; the text and selection handlers
		/// check it before rebuilding the preview.
		/// </summary>
		private bool SdhInit;

		void FrmTalleTixSetting_Load(object sender, EventArgs e)
		{
			SetCfg(Session.Cfg);
			// The flag is raised only after SetCfg, so change events fired while filling the
			// controls skip the preview, which is then built exactly once on the next line.
			SdhInit = true;
			SetFilterPhoneInitial();
		}

		void BtnReset_Click(object sender, EventArgs e)
		{
			// Only the controls are repopulated with the defaults; values reach Session.Cfg
			// through the change handlers or the OK button.
			SetCfg(new AppSettings());
		}

		void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
		{
			Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
		}

		void btnOK_Click(object sender, EventArgs e)
		{
			// Stage marker for the debug message: 1 for the phone fields, 2 for defaults and
			// trimming, 3 for copying and conversion. A non-numeric interval such as "2a" makes
			// Convert.ToInt32 throw at stage 3; assignments after the failing one are skipped,
			// including LastUpdate.
			int cur = 0;
			try
			{
				cur = 1;
				Session.Cfg.PhoneFormat = PhoneFormat.Text;
				Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;

				cur = 2;
				// Fallbacks are written back into the boxes, so the user sees them and
				// Convert.ToInt32 never receives an empty string.
				if (IntervalListMin.Text == "") IntervalListMin.Text = "20";
				if (IntervalListMax.Text == "") IntervalListMax.Text = "30";
				if (IntervalNextPageMin.Text == "") IntervalNextPageMin.Text = "3";
				if (IntervalNextPageMax.Text == "") IntervalNextPageMax.Text = "6";
				if (IntervalDetailMin.Text == "") IntervalDetailMin.Text = "3";
				if (IntervalDetailMax.Text == "") IntervalDetailMax.Text = "6";

				// At most one trailing ";" is dropped: "a;b;" becomes "a;b", but "a;;" becomes
				// "a;".
				if (FilterUrls.Text.Right(1) == ";") FilterUrls.Text = FilterUrls.Text.Left(FilterUrls.Text.Length - 1);

				cur = 3;
				Session.Cfg.Username = Username.Text;
				// Stored encrypted; SetCfg reverses this with DecryptRSA when the form is filled.
				Session.Cfg.Password = Password.Text.EncryptRSA("");
				Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
				Session.Cfg.IntervalListMin = Convert.ToInt32(IntervalListMin.Text);
				Session.Cfg.IntervalListMax = Convert.ToInt32(IntervalListMax.Text);
				Session.Cfg.IntervalNextPageMin = Convert.ToInt32(IntervalNextPageMin.Text);
				Session.Cfg.IntervalNextPageMax = Convert.ToInt32(IntervalNextPageMax.Text);
				Session.Cfg.IntervalDetailMin = Convert.ToInt32(IntervalDetailMin.Text);
				Session.Cfg.IntervalDetailMax = Convert.ToInt32(IntervalDetailMax.Text);
				Session.Cfg.FilterUrls = FilterUrls.Text;
				Session.LastUpdate = DateTime.Now;
			}
			catch(Exception ex)
			{
				App.Debug(string.Format("FrmTalleTixSetting.btnOK_Click({0}): {1}", cur, ex.Message), "");
			}
		}

		void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
		{
			if (SdhInit) SetFilterPhoneInitial();
		}
		
		public void SetCfg(AppSettings cfg)
		{
			Username.Text = cfg.Username;
			Password.Text = "";
			FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
			// A format is selected only when an item's text matches the stored value exactly.
			PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);

			// The box was cleared first, so an empty stored password leaves it blank instead of
			// keeping earlier text.
			if (!string.IsNullOrEmpty(cfg.Password)) Password.Text = cfg.Password.DecryptRSA("");
			IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;
			IntervalListMin.Text = cfg.IntervalListMin.ToString();
			IntervalListMax.Text = cfg.IntervalListMax.ToString();
			IntervalNextPageMin.Text = cfg.IntervalNextPageMin.ToString();
			IntervalNextPageMax.Text = cfg.IntervalNextPageMax.ToString();
			IntervalDetailMin.Text = cfg.IntervalDetailMin.ToString();
			IntervalDetailMax.Text = cfg.IntervalDetailMax.ToString();
			FilterUrls.Text = cfg.FilterUrls;
		}

		public void TranslateForm()
		{
			var CT = Sunny.UI.BaseConfig<CT>.Current;

			Text = CT.Options;
			TabOptions.Text = CT.Options;
			TabFilters.Text = CT.Filters;
			LblLogin.Text = CT.Login;
			LblUsername.Text = CT.Username;
			LblPassword.Text = CT.Password;
			LblOptions.Text = CT.Options;
			IsSaveOnlyHasPhone.Text = CT.IsSaveOnlyHasPhone;
			LblInterval.Text = CT.Interval;
			LblIntervalList.Text = CT.GetList;
			LblIntervalNextPage.Text = CT.NextPage;
			LblIntervalDetail.Text = CT.GetDetail;
			LblSecond1.Text = CT.Seconds;
			LblSecond2.Text = CT.Seconds;
			LblSecond3.Text = CT.Seconds;
			LblFilterUrls.Text = CT.FilterBlockedUrls;
			BtnReset.Text = CT.ResetDefault;
		}

		public void SetFilterPhoneInitial()
		{
            var s = "";
			try
			{
				FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace("；", "");
				// Once SdhInit is set, every edit stores the cleaned text straight into the
				// session config.
				Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;

				if (!string.IsNullOrEmpty(PhoneFormat.Text) && !string.IsNullOrEmpty(FilterPhoneInitial.Text))
				{
					// Left takes the text before the first "0" and Right the text after the last
					// "0". For "+86 000-0000 ext" these are "+86 " and " ext", and they are passed
					// to GetBetween as its bounds.
					var format = PhoneFormat.Text.GetBetween(PhoneFormat.Text.Left(PhoneFormat.Text.IndexOf("0")),
						PhoneFormat.Text.Right(PhoneFormat.Text.Length - (PhoneFormat.Text.LastIndexOf("0") + 1)));

					if (!string.IsNullOrEmpty(FilterPhoneInitial.Text))
					{
						var tmp = FilterPhoneInitial.Text.Split(new[] { "；" }, StringSplitOptions.None);
						var lst2 = new List<string>();

						foreach (var item in tmp)
						{
							// Each entry is the extracted format, then the item, then a fixed
							// suffix.
							lst2.Add(format + item + "省省");
						}
						s = string.Join("⧿⧳", lst2);
					}
				}
			}
			catch (Exception ex)
			{
				App.Debug("FrmTalleTixSetting.SetFilterPhoneInitial(): " + ex.Message, "");
			}

			// If an exception occurred or either input was empty, s is still "", and the label
			// shows only the fixed literal and the translated PhoneInitial hint.
			FilterPhoneInitialInfo.Text = s + "‍‍‍‍‍‍‍‍‍‍‍‍‍‍‍‍‍‍‍‍‍‍‍‍‍‍‍‍‍‍‍‍‍‍‍‍" + Sunny.UI.BaseConfig<CT>.Current.PhoneInitial;
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Holds designer-created components; Dispose releases them only when disposing is true.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Sunny.UI.UITabControl Tab1;
		private System.Windows.Forms.TabPage TabOptions;
		private System.Windows.Forms.TabPage TabFilters;
		private Sunny.UI.UITextBox FilterUrls;
		private Sunny.UI.UILabel LblFilterUrls;
		private Sunny.UI.UILabel LblSecond1;
		private Sunny.UI.UITextBox IntervalListMin;
		private Sunny.UI.UILabel LblIntervalList;
		private Sunny.UI.UILabel uiLabel11;
		private Sunny.UI.UITextBox IntervalListMax;
		private Sunny.UI.UILabel uiLabel7;
		private Sunny.UI.UITextBox IntervalNextPageMax;
		private Sunny.UI.UILabel LblSecond2;
		private Sunny.UI.UITextBox IntervalNextPageMin;
		private Sunny.UI.UILabel LblIntervalNextPage;
		private Sunny.UI.UILabel uiLabel1;
		private Sunny.UI.UITextBox IntervalDetailMax;
		private Sunny.UI.UILabel LblSecond3;
		private Sunny.UI.UITextBox IntervalDetailMin;
		private Sunny.UI.UILabel LblIntervalDetail;
		private Sunny.UI.UISymbolButton BtnReset;
		private Sunny.UI.UITextBox Password;
		private Sunny.UI.UILabel LblPassword;
		private Sunny.UI.UITextBox Username;
		private Sunny.UI.UILabel LblUsername;
		private Sunny.UI.UILabel LblLogin;
		private Sunny.UI.UILabel LblInterval;
		private Sunny.UI.UILabel LblOptions;
		private Sunny.UI.UICheckBox IsSaveOnlyHasPhone;
		private Sunny.UI.UILabel FilterPhoneInitialInfo;
		private Sunny.UI.UITextBox FilterPhoneInitial;
		private Sunny.UI.UILabel LblPhoneFormat;
		private Sunny.UI.UILabel LblFilterPhoneInitial;
		private Sunny.UI.UIComboBox PhoneFormat;
    }
}
