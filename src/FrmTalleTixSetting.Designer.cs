using System.Drawing;
using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
	public partial class FrmTalleTixSetting
	{
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			Tab1 = new UITabControl { Name = "Tab1", Dock = DockStyle.Fill };
			TabOptions = new TabPage { Name = "TabOptions" };
			TabFilters = new TabPage { Name = "TabFilters" };
			LblLogin = Label("LblLogin", 10, 10, 200);
			LblUsername = Label("LblUsername", 20, 45, 120);
			Username = TextBox("Username", 150, 42, 220);
			LblPassword = Label("LblPassword", 20, 80, 120);
			Password = TextBox("Password", 150, 77, 220);
			Password.UseSystemPasswordChar = true;
			LblOptions = Label("LblOptions", 10, 120, 200);
			IsSaveOnlyHasPhone = new UICheckBox { Name = "IsSaveOnlyHasPhone", Location = new Point(20, 150), Size = new Size(350, 23) };
			LblPhoneFormat = Label("LblPhoneFormat", 20, 185, 120);
			LblPhoneFormat.Text = "Phone format";
			PhoneFormat = new UIComboBox { Name = "PhoneFormat", Location = new Point(150, 182), Size = new Size(220, 29), DropDownStyle = UIDropDownStyle.DropDownList };
			PhoneFormat.Items.AddRange(new object[] { "0000-0000-0000", "+62 000-0000-0000", "(000) 000-0000" });
			LblFilterPhoneInitial = Label("LblFilterPhoneInitial", 20, 220, 120);
			LblFilterPhoneInitial.Text = "Phone initials";
			FilterPhoneInitial = TextBox("FilterPhoneInitial", 150, 217, 220);
			FilterPhoneInitialInfo = Label("FilterPhoneInitialInfo", 150, 250, 420);
			LblInterval = Label("LblInterval", 10, 285, 200);
			LblIntervalList = Label("LblIntervalList", 20, 315, 120);
			IntervalListMin = Number("IntervalListMin", 150, 312);
			uiLabel11 = Label("uiLabel11", 215, 315, 20);
			IntervalListMax = Number("IntervalListMax", 240, 312);
			LblSecond1 = Label("LblSecond1", 305, 315, 100);
			LblIntervalNextPage = Label("LblIntervalNextPage", 20, 350, 120);
			IntervalNextPageMin = Number("IntervalNextPageMin", 150, 347);
			uiLabel7 = Label("uiLabel7", 215, 350, 20);
			IntervalNextPageMax = Number("IntervalNextPageMax", 240, 347);
			LblSecond2 = Label("LblSecond2", 305, 350, 100);
			LblIntervalDetail = Label("LblIntervalDetail", 20, 385, 120);
			IntervalDetailMin = Number("IntervalDetailMin", 150, 382);
			uiLabel1 = Label("uiLabel1", 215, 385, 20);
			IntervalDetailMax = Number("IntervalDetailMax", 240, 382);
			LblSecond3 = Label("LblSecond3", 305, 385, 100);
			uiLabel11.Text = uiLabel7.Text = uiLabel1.Text = "-";
			BtnReset = new UISymbolButton { Name = "BtnReset", Location = new Point(420, 10), Size = new Size(150, 33) };
			LblFilterUrls = Label("LblFilterUrls", 10, 10, 500);
			FilterUrls = TextBox("FilterUrls", 10, 40, 560);
			FilterUrls.Multiline = true;
			FilterUrls.ScrollBars = ScrollBars.Vertical;
			FilterUrls.Height = 340;

			TabOptions.Controls.AddRange(new Control[] { LblLogin, LblUsername, Username, LblPassword, Password, LblOptions, IsSaveOnlyHasPhone, LblPhoneFormat, PhoneFormat,
				LblFilterPhoneInitial, FilterPhoneInitial, FilterPhoneInitialInfo, LblInterval, LblIntervalList, IntervalListMin, uiLabel11, IntervalListMax, LblSecond1,
				LblIntervalNextPage, IntervalNextPageMin, uiLabel7, IntervalNextPageMax, LblSecond2, LblIntervalDetail, IntervalDetailMin, uiLabel1, IntervalDetailMax, LblSecond3, BtnReset });
			TabFilters.Controls.AddRange(new Control[] { LblFilterUrls, FilterUrls });
			Tab1.Controls.AddRange(new Control[] { TabOptions, TabFilters });
			Controls.Add(Tab1);
			Tab1.BringToFront();
			ClientSize = new Size(600, 500);
			Name = "FrmTalleTixSetting";

			Load += FrmTalleTixSetting_Load;
			PhoneFormat.SelectedIndexChanged += PhoneFormat_SelectedIndexChanged;
			BtnReset.Click += BtnReset_Click;
			IsSaveOnlyHasPhone.CheckedChanged += IsSaveOnlyHasPhone_CheckedChanged;
			FilterPhoneInitial.TextChanged += FilterPhoneInitial_TextChanged;
			btnOK.Click += btnOK_Click;
		}

		private static UILabel Label(string name, int x, int y, int width) =>
			new UILabel { Name = name, Location = new Point(x, y), Size = new Size(width, 23), TextAlign = ContentAlignment.MiddleLeft };

		private static UITextBox TextBox(string name, int x, int y, int width) =>
			new UITextBox { Name = name, Location = new Point(x, y), Size = new Size(width, 29) };

		private static UITextBox Number(string name, int x, int y) =>
			new UITextBox { Name = name, Location = new Point(x, y), Size = new Size(60, 29), Type = UITextBox.UIEditType.Integer };
	}
}
