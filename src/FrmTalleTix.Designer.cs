using Sunny.UI;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Obsalin
{
	public partial class FrmTalleTix : FrmWithCallBack
	{
		#region INIT FORM
		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
            MainContainer = new Sunny.UI.UISplitContainer();
            Tab1 = new Sunny.UI.UITabControl();
            TabProcess = new TabPage();
            BtnRefreshList = new Sunny.UI.UISymbolButton();
            BtnAddList = new Sunny.UI.UISymbolButton();
            LblSaveToList = new Sunny.UI.UILabel();
            SaveToList = new Sunny.UI.UIComboTreeView();
            BtnContinue = new Sunny.UI.UIButton();
            Category = new Sunny.UI.UIComboBox();
            LblCategory = new Sunny.UI.UILabel();
            Waiting = new Sunny.UI.UIProgressIndicator();
            BtnOtherOptions = new Sunny.UI.UIButton();
            BtnActions = new Sunny.UI.UIButton();
            IsDebug = new Sunny.UI.UICheckBox();
            LblData = new Sunny.UI.UILabel();
            LimitResults = new Sunny.UI.UITextBox();
            BtnExportToExcel = new Sunny.UI.UIButton();
            LblOptions = new Sunny.UI.UILabel();
            LblLimitResults = new Sunny.UI.UILabel();
            IsLoadImages = new Sunny.UI.UICheckBox();
            BtnProses = new Sunny.UI.UIButton();
            Progres = new Sunny.UI.UIProcessBar();
            TabResult = new TabPage();
            TabLogs = new TabPage();
            TimerWaiting = new Timer(components);
            MnActions = new Sunny.UI.UIContextMenuStrip();
            MnClearCache = new ToolStripMenuItem();
            MnTest = new ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(MainContainer)).BeginInit();
            MainContainer.Panel2.SuspendLayout();
            MainContainer.SuspendLayout();
            Tab1.SuspendLayout();
            TabProcess.SuspendLayout();
            MnActions.SuspendLayout();
            SuspendLayout();
            // 
            // MainContainer
            // 
            MainContainer.ArrowColor = Color.FromArgb(0, 190, 172);
            MainContainer.CollapsePanel = UISplitContainer.UICollapsePanel.Panel2;
            MainContainer.Cursor = Cursors.Default;
            MainContainer.Dock = DockStyle.Fill;
            MainContainer.FixedPanel = FixedPanel.Panel2;
            MainContainer.Location = new Point(0, 35);
            MainContainer.MinimumSize = new Size(20, 20);
            MainContainer.Name = "MainContainer";
            MainContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // MainContainer.Panel2
            // 
            MainContainer.Panel2.Controls.Add(Tab1);
            MainContainer.Size = new Size(960, 615);
            MainContainer.SplitterDistance = 393;
            MainContainer.SplitterWidth = 11;
            MainContainer.Style = Sunny.UI.UIStyle.Colorful;
            MainContainer.TabIndex = 0;
            MainContainer.TagString = "ᅕᅣᅪᅯᅵᅯᅮᄻᄮᅒᅯᅨᅡᅡᅯᄫᅂᅯᅵᅲᅧᅨᅥᅣᄯᄭᄷᄪᄦᄮᄰᄷᄳᄫᄴᄷᄵᄯᄭᄷᄻᄲᄶᄵ";
            MainContainer.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // Tab1
            // 
            Tab1.Alignment = TabAlignment.Bottom;
            Tab1.Controls.Add(TabProcess);
            Tab1.Controls.Add(TabResult);
            Tab1.Controls.Add(TabLogs);
            Tab1.Dock = DockStyle.Fill;
            Tab1.DrawMode = TabDrawMode.OwnerDrawFixed;
            Tab1.FillColor = Color.FromArgb(238, 251, 250);
            Tab1.Font = new Font("微软雅黑", 10.5F);
            Tab1.Frame = null;
            Tab1.ItemSize = new Size(150, 40);
            Tab1.Location = new Point(0, 0);
            Tab1.MainPage = "";
            Tab1.Name = "胺胏背肟";
            Tab1.SelectedIndex = 0;
            Tab1.Size = new Size(960, 211);
            Tab1.SizeMode = TabSizeMode.Fixed;
            Tab1.Style = Sunny.UI.UIStyle.Colorful;
            Tab1.TabIndex = 0;
            Tab1.TabSelectedForeColor = Color.FromArgb(0, 190, 172);
            Tab1.TabSelectedHighColor = Color.FromArgb(0, 190, 172);
            Tab1.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // TabProcess
            // 
            TabProcess.BackColor = Color.FromArgb(238, 251, 250);
            TabProcess.Controls.Add(BtnRefreshList);
            TabProcess.Controls.Add(BtnAddList);
            TabProcess.Controls.Add(LblSaveToList);
            TabProcess.Controls.Add(SaveToList);
            TabProcess.Controls.Add(BtnContinue);
            TabProcess.Controls.Add(Category);
            TabProcess.Controls.Add(LblCategory);
            TabProcess.Controls.Add(Waiting);
            TabProcess.Controls.Add(BtnOtherOptions);
            TabProcess.Controls.Add(BtnActions);
            TabProcess.Controls.Add(IsDebug);
            TabProcess.Controls.Add(LblData);
            TabProcess.Controls.Add(LimitResults);
            TabProcess.Controls.Add(BtnExportToExcel);
            TabProcess.Controls.Add(LblOptions);
            TabProcess.Controls.Add(LblLimitResults);
            TabProcess.Controls.Add(IsLoadImages);
            TabProcess.Controls.Add(BtnProses);
            TabProcess.Controls.Add(Progres);
            TabProcess.Location = new Point(0, 0);
            TabProcess.Name = "⮴⮁⮂⮰⮒⮏⮃⮅⮓⮓";
            TabProcess.Size = new Size(960, 171);
            TabProcess.TabIndex = 0;
            TabProcess.Text = "";
            // 
            // BtnRefreshList
            // 
            BtnRefreshList.Cursor = Cursors.Hand;
            BtnRefreshList.Enabled = false;
            BtnRefreshList.FillColor = Color.FromArgb(0, 190, 172);
            BtnRefreshList.FillColor2 = Color.FromArgb(0, 190, 172);
            BtnRefreshList.FillHoverColor = Color.FromArgb(51, 203, 189);
            BtnRefreshList.FillPressColor = Color.FromArgb(0, 152, 138);
            BtnRefreshList.FillSelectedColor = Color.FromArgb(0, 152, 138);
            BtnRefreshList.Font = new Font("微软雅黑", 12F);
            BtnRefreshList.ImageAlign = ContentAlignment.TopLeft;
            BtnRefreshList.IsCircle = true;
            BtnRefreshList.Location = new Point(418, 79);
            BtnRefreshList.MinimumSize = new Size(1, 1);
            BtnRefreshList.Name = "BtnRefreshList";
            BtnRefreshList.Padding = new Padding(5, 9, 0, 0);
            BtnRefreshList.RectColor = Color.FromArgb(0, 190, 172);
            BtnRefreshList.RectHoverColor = Color.FromArgb(51, 203, 189);
            BtnRefreshList.RectPressColor = Color.FromArgb(0, 152, 138);
            BtnRefreshList.RectSelectedColor = Color.FromArgb(0, 152, 138);
            BtnRefreshList.Size = new Size(30, 33);
            BtnRefreshList.Style = Sunny.UI.UIStyle.Colorful;
            BtnRefreshList.Symbol = 61473;
            BtnRefreshList.SymbolSize = 20;
            BtnRefreshList.TabIndex = 116;
            BtnRefreshList.TipsFont = new Font("⻯⻋⻁⻐⻍⻑⻍⻄⻖⺂\u2EFB⻃⻪⻇⻋", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            BtnRefreshList.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            BtnRefreshList.Click += BtnRefreshList_Click;
            // 
            // BtnAddList
            // 
            BtnAddList.Cursor = Cursors.Hand;
            BtnAddList.Enabled = false;
            BtnAddList.FillColor = Color.FromArgb(0, 190, 172);
            BtnAddList.FillColor2 = Color.FromArgb(0, 190, 172);
            BtnAddList.FillHoverColor = Color.FromArgb(51, 203, 189);
            BtnAddList.FillPressColor = Color.FromArgb(0, 152, 138);
            BtnAddList.FillSelectedColor = Color.FromArgb(0, 152, 138);
            BtnAddList.Font = new Font("微软雅黑", 12F);
            BtnAddList.ImageAlign = ContentAlignment.TopLeft;
            BtnAddList.IsCircle = true;
            BtnAddList.Location = new Point(384, 79);
            BtnAddList.MinimumSize = new Size(1, 1);
            BtnAddList.Name = "ﯗﯡﯻﯔﯱﯱﯙﯼﯦﯡ";
            BtnAddList.Padding = new Padding(6, 9, 0, 0);
            BtnAddList.RectColor = Color.FromArgb(0, 190, 172);
            BtnAddList.RectHoverColor = Color.FromArgb(51, 203, 189);
            BtnAddList.RectPressColor = Color.FromArgb(0, 152, 138);
            BtnAddList.RectSelectedColor = Color.FromArgb(0, 152, 138);
            BtnAddList.Size = new Size(30, 33);
            BtnAddList.Style = Sunny.UI.UIStyle.Colorful;
            BtnAddList.Symbol = 61543;
            BtnAddList.SymbolSize = 20;
            BtnAddList.TabIndex = 111;
            BtnAddList.TipsFont = new Font("ﯗﯡﯻﯔﯱﯱﯙﯼﯦﯡ", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            BtnAddList.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            BtnAddList.Click += BtnAddList_Click;
            // 
            // LblSaveToList
            // 
            LblSaveToList.Font = new Font("微软雅黑", 12F);
            LblSaveToList.Location = new Point(13, 82);
            LblSaveToList.Name = "LblSaveToList";
            LblSaveToList.Size = new Size(127, 23);
            LblSaveToList.Style = Sunny.UI.UIStyle.Colorful;
            LblSaveToList.TabIndex = 67;
            LblSaveToList.Text = "Save To Folder :";
            LblSaveToList.TextAlign = ContentAlignment.MiddleLeft;
            LblSaveToList.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // SaveToList
            // 
            SaveToList.CheckBoxes = true;
            SaveToList.DropDownStyle = UIDropDownStyle.DropDownList;
            SaveToList.FillColor = Color.White;
            SaveToList.FillColor2 = Color.FromArgb(238, 251, 250);
            SaveToList.Font = new Font("微软雅黑", 12F);
            SaveToList.Location = new Point(149, 81);
            SaveToList.Margin = new Padding(4, 5, 4, 5);
            SaveToList.MinimumSize = new Size(63, 0);
            SaveToList.Name = "SaveToList";
            SaveToList.Padding = new Padding(0, 0, 30, 2);
            SaveToList.RectColor = Color.FromArgb(0, 190, 172);
            SaveToList.Size = new Size(225, 29);
            SaveToList.Style = Sunny.UI.UIStyle.Colorful;
            SaveToList.TabIndex = 7;
            SaveToList.TextAlignment = ContentAlignment.MiddleLeft;
            SaveToList.Watermark = "";
            SaveToList.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // BtnContinue
            // 
            BtnContinue.Cursor = Cursors.Hand;
            BtnContinue.FillColor = Color.FromArgb(220, 155, 40);
            BtnContinue.FillColor2 = Color.FromArgb(220, 155, 40);
            BtnContinue.FillHoverColor = Color.FromArgb(227, 175, 83);
            BtnContinue.FillPressColor = Color.FromArgb(176, 124, 32);
            BtnContinue.FillSelectedColor = Color.FromArgb(176, 124, 32);
            BtnContinue.Font = new Font("微软雅黑", 10.5F);
            BtnContinue.Location = new Point(492, 12);
            BtnContinue.MinimumSize = new Size(1, 1);
            BtnContinue.Name = "BtnContinue";
            BtnContinue.RectColor = Color.FromArgb(220, 155, 40);
            BtnContinue.RectHoverColor = Color.FromArgb(227, 175, 83);
            BtnContinue.RectPressColor = Color.FromArgb(176, 124, 32);
            BtnContinue.RectSelectedColor = Color.FromArgb(176, 124, 32);
            BtnContinue.Size = new Size(99, 33);
            BtnContinue.Style = Sunny.UI.UIStyle.Orange;
            BtnContinue.StyleCustomMode = true;
            BtnContinue.TabIndex = 3;
            BtnContinue.Text = "Continue";
            BtnContinue.Visible = false;
            BtnContinue.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            BtnContinue.Click += BtnContinue_Click;
            // 
            // Category
            // 
            Category.DataSource = null;
            Category.DropDownStyle = UIDropDownStyle.DropDownList;
            Category.FillColor = Color.White;
            Category.FillColor2 = Color.FromArgb(238, 251, 250);
            Category.FilterMaxCount = 50;
            Category.Font = new Font("微软雅黑", 12F);
            Category.ItemHoverColor = Color.FromArgb(204, 242, 238);
            Category.Items.AddRange(new object[] { "New", "៵៎ខ៳ោ៏៕" });
            Category.ItemSelectBackColor = Color.FromArgb(0, 190, 172);
            Category.ItemSelectForeColor = Color.FromArgb(238, 251, 250);
            Category.Location = new Point(148, 13);
            Category.Margin = new Padding(4, 5, 4, 5);
            Category.MinimumSize = new Size(63, 0);
            Category.Name = "Category";
            Category.Padding = new Padding(0, 0, 30, 2);
            Category.RectColor = Color.FromArgb(0, 190, 172);
            Category.Size = new Size(226, 29);
            Category.Style = Sunny.UI.UIStyle.Colorful;
            Category.TabIndex = 1;
            Category.Text = "";
            Category.TextAlignment = ContentAlignment.MiddleLeft;
            Category.Watermark = "";
            Category.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            Category.SelectedIndexChanged += Category_SelectedIndexChanged;
            // 
            // LblCategory
            // 
            LblCategory.Font = new Font("微软雅黑", 12F);
            LblCategory.Location = new Point(13, 14);
            LblCategory.Name = "LblCategory";
            LblCategory.Size = new Size(127, 23);
            LblCategory.Style = Sunny.UI.UIStyle.Colorful;
            LblCategory.TabIndex = 36;
            LblCategory.Text = "Category :";
            LblCategory.TextAlign = ContentAlignment.MiddleLeft;
            LblCategory.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // Waiting
            // 
            Waiting.Font = new Font("微软雅黑", 12F);
            Waiting.ForeColor = Color.FromArgb(0, 190, 172);
            Waiting.Location = new Point(382, 47);
            Waiting.MinimumSize = new Size(1, 1);
            Waiting.Name = "Waiting";
            Waiting.Size = new Size(32, 32);
            Waiting.Style = Sunny.UI.UIStyle.Colorful;
            Waiting.TabIndex = 32;
            Waiting.Text = "⅊ⅼⅴⅩ";
            Waiting.Visible = false;
            Waiting.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // BtnOtherOptions
            // 
            BtnOtherOptions.Cursor = Cursors.Hand;
            BtnOtherOptions.FillColor = Color.FromArgb(0, 190, 172);
            BtnOtherOptions.FillColor2 = Color.FromArgb(0, 190, 172);
            BtnOtherOptions.FillHoverColor = Color.FromArgb(51, 203, 189);
            BtnOtherOptions.FillPressColor = Color.FromArgb(0, 152, 138);
            BtnOtherOptions.FillSelectedColor = Color.FromArgb(0, 152, 138);
            BtnOtherOptions.Font = new Font("微软雅黑", 10.5F);
            BtnOtherOptions.Location = new Point(492, 112);
            BtnOtherOptions.MinimumSize = new Size(1, 1);
            BtnOtherOptions.Name = "༷༁༛༺༁༝༐༇༺༅༁༜༚༛༆";
            BtnOtherOptions.RectColor = Color.FromArgb(0, 190, 172);
            BtnOtherOptions.RectHoverColor = Color.FromArgb(51, 203, 189);
            BtnOtherOptions.RectPressColor = Color.FromArgb(0, 152, 138);
            BtnOtherOptions.RectSelectedColor = Color.FromArgb(0, 152, 138);
            BtnOtherOptions.Size = new Size(151, 33);
            BtnOtherOptions.Style = Sunny.UI.UIStyle.Colorful;
            BtnOtherOptions.TabIndex = 11;
            BtnOtherOptions.Text = "รธคฉพ์รผธฅฃขฟ";
            BtnOtherOptions.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            BtnOtherOptions.Click += BtnOtherOptions_Click;
            // 
            // BtnActions
            // 
            BtnActions.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            BtnActions.Cursor = Cursors.Hand;
            BtnActions.Enabled = false;
            BtnActions.FillColor = Color.FromArgb(0, 190, 172);
            BtnActions.FillColor2 = Color.FromArgb(0, 190, 172);
            BtnActions.FillHoverColor = Color.FromArgb(51, 203, 189);
            BtnActions.FillPressColor = Color.FromArgb(0, 152, 138);
            BtnActions.FillSelectedColor = Color.FromArgb(0, 152, 138);
            BtnActions.Font = new Font("கண\u0BA1னண௦ஓஏ", 10.5F);
            BtnActions.Location = new Point(841, 12);
            BtnActions.MinimumSize = new Size(1, 1);
            BtnActions.Name = "ㆩ㆟ㆅㆪㆈ㆟ㆂㆄㆅ㆘";
            BtnActions.RectColor = Color.FromArgb(0, 190, 172);
            BtnActions.RectHoverColor = Color.FromArgb(51, 203, 189);
            BtnActions.RectPressColor = Color.FromArgb(0, 152, 138);
            BtnActions.RectSelectedColor = Color.FromArgb(0, 152, 138);
            BtnActions.Size = new Size(104, 33);
            BtnActions.Style = Sunny.UI.UIStyle.Colorful;
            BtnActions.TabIndex = 5;
            BtnActions.Text = "ݎݬݻݦݠݡݼ";
            BtnActions.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            BtnActions.Click += BtnActions_Click;
            // 
            // IsDebug
            // 
            IsDebug.CheckBoxColor = Color.FromArgb(0, 190, 172);
            IsDebug.Cursor = Cursors.Hand;
            IsDebug.Font = new Font("微软雅黑", 12F);
            IsDebug.Location = new Point(148, 118);
            IsDebug.MinimumSize = new Size(1, 1);
            IsDebug.Name = "IsDebug";
            IsDebug.Padding = new Padding(22, 0, 0, 0);
            IsDebug.Size = new Size(120, 23);
            IsDebug.Style = Sunny.UI.UIStyle.Colorful;
            IsDebug.TabIndex = 9;
            IsDebug.Text = "ĢăĄēā";
            IsDebug.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            IsDebug.CheckedChanged += IsDebug_CheckedChanged;
            // 
            // LblData
            // 
            LblData.Font = new Font("ㅭㅛㅙㅑㅛㄞㅫㅷ", 12F);
            LblData.Location = new Point(222, 48);
            LblData.Name = "ংবঢঊয\u09BAয";
            LblData.Size = new Size(77, 23);
            LblData.Style = Sunny.UI.UIStyle.Colorful;
            LblData.TabIndex = 18;
            LblData.Text = "ংবঢঊয়";
            LblData.TextAlign = ContentAlignment.MiddleLeft;
            LblData.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // LimitResults
            // 
            LimitResults.ButtonFillColor = Color.FromArgb(0, 190, 172);
            LimitResults.ButtonFillHoverColor = Color.FromArgb(51, 203, 189);
            LimitResults.ButtonFillPressColor = Color.FromArgb(0, 152, 138);
            LimitResults.ButtonRectColor = Color.FromArgb(0, 190, 172);
            LimitResults.ButtonRectHoverColor = Color.FromArgb(51, 203, 189);
            LimitResults.ButtonRectPressColor = Color.FromArgb(0, 152, 138);
            LimitResults.Cursor = Cursors.IBeam;
            LimitResults.FillColor2 = Color.FromArgb(238, 251, 250);
            LimitResults.Font = new Font("微软雅黑", 12F);
            LimitResults.Location = new Point(149, 47);
            LimitResults.Margin = new Padding(4, 5, 4, 5);
            LimitResults.MinimumSize = new Size(1, 16);
            LimitResults.Name = "LimitResults";
            LimitResults.RectColor = Color.FromArgb(0, 190, 172);
            LimitResults.ScrollBarColor = Color.FromArgb(0, 190, 172);
            LimitResults.ShowText = false;
            LimitResults.Size = new Size(67, 29);
            LimitResults.Style = Sunny.UI.UIStyle.Colorful;
            LimitResults.TabIndex = 6;
            LimitResults.Text = "ȑ";
            LimitResults.TextAlignment = ContentAlignment.MiddleLeft;
            LimitResults.Type = UITextBox.UIEditType.Integer;
            LimitResults.Watermark = "";
            LimitResults.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            LimitResults.TextChanged += LimitResults_TextChanged;
            LimitResults.KeyDown += LimitResults_KeyDown;
            // 
            // BtnExportToExcel
            // 
            BtnExportToExcel.Cursor = Cursors.Hand;
            BtnExportToExcel.FillColor = Color.FromArgb(0, 190, 172);
            BtnExportToExcel.FillColor2 = Color.FromArgb(0, 190, 172);
            BtnExportToExcel.FillHoverColor = Color.FromArgb(51, 203, 189);
            BtnExportToExcel.FillPressColor = Color.FromArgb(0, 152, 138);
            BtnExportToExcel.FillSelectedColor = Color.FromArgb(0, 152, 138);
            BtnExportToExcel.Font = new Font("ᵙᵯᵭᵥᵯᴪᵟᵃ", 10.5F);
            BtnExportToExcel.Location = new Point(492, 12);
            BtnExportToExcel.MinimumSize = new Size(1, 1);
            BtnExportToExcel.Name = "BtnExportToExcel";
            BtnExportToExcel.RectColor = Color.FromArgb(0, 190, 172);
            BtnExportToExcel.RectHoverColor = Color.FromArgb(51, 203, 189);
            BtnExportToExcel.RectPressColor = Color.FromArgb(0, 152, 138);
            BtnExportToExcel.RectSelectedColor = Color.FromArgb(0, 152, 138);
            BtnExportToExcel.Size = new Size(151, 33);
            BtnExportToExcel.Style = Sunny.UI.UIStyle.Colorful;
            BtnExportToExcel.TabIndex = 7;
            BtnExportToExcel.Text = "ᵷ\U00001DFFᵳ\U00001DFFᵳ\U00001DFFᵳ\U00001DFFᵳ";
            BtnExportToExcel.Visible = false;
            BtnExportToExcel.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            BtnExportToExcel.Click += BtnExportToExcel_Click;
            // 
            // LblOptions
            // 
            LblOptions.Font = new Font("微软雅黑", 12F);
            LblOptions.Location = new Point(13, 118);
            LblOptions.Name = "LblOptions";
            LblOptions.Size = new Size(127, 23);
            LblOptions.Style = Sunny.UI.UIStyle.Colorful;
            LblOptions.TabIndex = 14;
            LblOptions.Text = "Other Options :";
            LblOptions.TextAlign = ContentAlignment.MiddleLeft;
            LblOptions.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // LblLimitResults
            // 
            LblLimitResults.Font = new Font("微软雅黑", 12F);
            LblLimitResults.Location = new Point(13, 48);
            LblLimitResults.Name = "LblLimitResults";
            LblLimitResults.Size = new Size(127, 23);
            LblLimitResults.Style = Sunny.UI.UIStyle.Colorful;
            LblLimitResults.TabIndex = 13;
            LblLimitResults.Text = "Limit Results :";
            LblLimitResults.TextAlign = ContentAlignment.MiddleLeft;
            LblLimitResults.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // IsLoadImages
            // 
            IsLoadImages.CheckBoxColor = Color.FromArgb(0, 190, 172);
            IsLoadImages.Cursor = Cursors.Hand;
            IsLoadImages.Font = new Font("པརའཨར༧དྷཎ", 12F);
            IsLoadImages.Location = new Point(265, 118);
            IsLoadImages.MinimumSize = new Size(1, 1);
            IsLoadImages.Name = "IsLoadImages";
            IsLoadImages.Padding = new Padding(22, 0, 0, 0);
            IsLoadImages.Size = new Size(223, 23);
            IsLoadImages.Style = Sunny.UI.UIStyle.Colorful;
            IsLoadImages.TabIndex = 10;
            IsLoadImages.Text = "པརའཨར༧དྷཎ";
            IsLoadImages.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            IsLoadImages.CheckedChanged += IsLoadImages_CheckedChanged;
            // 
            // BtnProses
            // 
            BtnProses.Cursor = Cursors.Hand;
            BtnProses.Enabled = false;
            BtnProses.FillColor = Color.FromArgb(0, 190, 172);
            BtnProses.FillColor2 = Color.FromArgb(0, 190, 172);
            BtnProses.FillHoverColor = Color.FromArgb(51, 203, 189);
            BtnProses.FillPressColor = Color.FromArgb(0, 152, 138);
            BtnProses.FillSelectedColor = Color.FromArgb(0, 152, 138);
            BtnProses.Font = new Font("微软雅黑", 10.5F);
            BtnProses.Location = new Point(384, 12);
            BtnProses.MinimumSize = new Size(1, 1);
            BtnProses.Name = "BtnProses";
            BtnProses.RectColor = Color.FromArgb(0, 190, 172);
            BtnProses.RectHoverColor = Color.FromArgb(51, 203, 189);
            BtnProses.RectPressColor = Color.FromArgb(0, 152, 138);
            BtnProses.RectSelectedColor = Color.FromArgb(0, 152, 138);
            BtnProses.Size = new Size(86, 33);
            BtnProses.Style = Sunny.UI.UIStyle.Colorful;
            BtnProses.TabIndex = 2;
            BtnProses.Text = "仯仈仝从仈";
            BtnProses.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            BtnProses.Click += BtnProses_Click;
            // 
            // Progres
            // 
            Progres.FillColor = Color.FromArgb(238, 251, 250);
            Progres.Font = new Font("微软雅黑", 10.5F);
            Progres.ForeColor = Color.FromArgb(0, 190, 172);
            Progres.Location = new Point(492, 12);
            Progres.MinimumSize = new Size(70, 3);
            Progres.Name = "Progres";
            Progres.RectColor = Color.FromArgb(0, 190, 172);
            Progres.Size = new Size(239, 33);
            Progres.Style = Sunny.UI.UIStyle.Colorful;
            Progres.TabIndex = 4;
            Progres.Text = "⥽⥟⥂⥊⥟⥈⥞⥞";
            Progres.Visible = false;
            Progres.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // TabResult
            // 
            TabResult.BackColor = Color.FromArgb(238, 251, 250);
            TabResult.Location = new Point(0, 0);
            TabResult.Name = "TabResult";
            TabResult.Size = new Size(200, 60);
            TabResult.TabIndex = 1;
            TabResult.Text = "";
            // 
            // TabLogs
            // 
            TabLogs.BackColor = Color.FromArgb(238, 251, 250);
            TabLogs.Location = new Point(0, 0);
            TabLogs.Name = "TabLogs";
            TabLogs.Size = new Size(200, 60);
            TabLogs.TabIndex = 2;
            TabLogs.Text = "ガわょん";
            // 
            // TimerWaiting
            // 
            TimerWaiting.Interval = 1000;
            TimerWaiting.Tick += TimerWaiting_Tick;
            // 
            // MnActions
            // 
            MnActions.BackColor = Color.FromArgb(238, 251, 250);
            MnActions.Font = new Font("微软雅黑", 12F);
            MnActions.ForeColor = Color.FromArgb(48, 48, 48);
            MnActions.Items.AddRange(new ToolStripItem[] { MnClearCache, MnTest });
            MnActions.Name = "⼯⼌⼣⼁⼖⼋⼍⼌⼑";
            MnActions.Size = new Size(163, 56);
            MnActions.Style = Sunny.UI.UIStyle.Colorful;
            MnActions.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // MnClearCache
            // 
            MnClearCache.Name = "MnClearCache";
            MnClearCache.Size = new Size(162, 26);
            MnClearCache.Text = "作೩د包裕";
            MnClearCache.Click += MnClearCache_Click;
            // 
            // MnTest
            // 
            MnTest.Name = "MnTest";
            MnTest.Size = new Size(162, 26);
            MnTest.Text = "ހޱާޠ";
            MnTest.Click += MnTest_Click;
            // 
            // FrmTalleTix
            // 
            AllowShowTitle = true;
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(960, 650);
            Controls.Add(MainContainer);
            Name = "FrmTalleTix";
            Padding = new Padding(0, 35, 0, 0);
            PageIndex = 1012;
            RectColor = Color.FromArgb(0, 190, 172);
            ShowTitle = true;
            Style = Sunny.UI.UIStyle.Colorful;
            Symbol = 362073;
            Text = "";
            MainContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(MainContainer)).EndInit();
            MainContainer.ResumeLayout(false);
            Tab1.ResumeLayout(false);
            TabProcess.ResumeLayout(false);
            MnActions.ResumeLayout(false);
            ResumeLayout(false);
        }
		#endregion

		private System.ComponentModel.IContainer components;
		private Sunny.UI.UISplitContainer MainContainer;
		private Sunny.UI.UITabControl Tab1;
		private TabPage TabProcess;
		private Sunny.UI.UISymbolButton BtnRefreshList;
		private Sunny.UI.UISymbolButton BtnAddList;
		private Sunny.UI.UILabel LblSaveToList;
		private Sunny.UI.UIComboTreeView SaveToList;
		private Sunny.UI.UIButton BtnContinue;
		private Sunny.UI.UIComboBox Category;
		private Sunny.UI.UILabel LblCategory;
		private Sunny.UI.UIProgressIndicator Waiting;
		private Sunny.UI.UIButton BtnOtherOptions;
		private Sunny.UI.UIButton BtnActions;
		private Sunny.UI.UICheckBox IsDebug;
		private Sunny.UI.UILabel LblData;
		private Sunny.UI.UITextBox LimitResults;
		private Sunny.UI.UIButton BtnExportToExcel;
		private Sunny.UI.UILabel LblOptions;
		private Sunny.UI.UILabel LblLimitResults;
		private Sunny.UI.UICheckBox IsLoadImages;
		private Sunny.UI.UIButton BtnProses;
		private Sunny.UI.UIProcessBar Progres;
		private TabPage TabResult;
		private TabPage TabLogs;
		private Timer TimerWaiting;
		private Sunny.UI.UIContextMenuStrip MnActions;
		private ToolStripMenuItem MnClearCache;
		private ToolStripMenuItem MnTest;
		private Timer timerSaveSetting = new Timer { Interval = 5000 };
		private Timer timerSaveToDb = new Timer { Interval = 1000 };
		private Obsalin.Shared.Customize.NumLabel LblWaitingBeforeStart = new Obsalin.Shared.Customize.NumLabel();
	}
}
