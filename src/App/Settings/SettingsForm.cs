/*
 * A settings dialog loads nine option values from SettingsStore into text boxes and combo boxes
 * and lets the user edit or reset them. On OK it copies them into the static OptionSet and writes
 * each one back to the store. IsIllegalCell checks four numeric boxes on Validating and flags bad
 * input through an ErrorProvider, which each box's TextChanged handler clears again. A second tab
 * holds labels and two links opened with Process.Start, and the help button starts a path built
 * from AppPaths.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using g;

namespace App.Settings
{
	[LicenseProvider(typeof(App.Licensing.CipherLicenseProvider))]
	internal class SettingsForm : Form
	{
		public SettingsForm()
		{
			// LicenseManager.Validate throws LicenseException when no valid license is granted, so
			// no control is built without one.
			LicenseManager.Validate(typeof(SettingsForm));
			Startup.Initializer.Initialize();
			// Created before InitializeComponent because the Validating and TextChanged handlers
			// wired there use it; the container disposes it with the form.
			this.components = new Container();
			this.errorProvider = new ErrorProvider(this.components);
			this.InitializeComponent();
		}

		private void SettingsForm_Load(object sender, EventArgs e)
		{
			// Each combo index comes from a stored integer. A value outside the item list (the
			// three combos hold 2, 3 and 2 items) makes SelectedIndex throw
			// ArgumentOutOfRangeException. Text boxes take the stored strings unchecked until
			// focus leaves them.
			this.cboAnchorMode.SelectedIndex = Convert.ToInt32(SettingsStore.GetValue(ResourceStrings.GetString(0)));
			this.txtPageWide.Text = SettingsStore.GetValue(ResourceStrings.GetString(34));
			this.txtBufferValue.Text = SettingsStore.GetValue(ResourceStrings.GetString(56));
			this.txtSecBuyao.Text = SettingsStore.GetValue(ResourceStrings.GetString(88));
			this.txtForwardValue.Text = SettingsStore.GetValue(ResourceStrings.GetString(128));
			this.txtHScaleValue.Text = SettingsStore.GetValue(ResourceStrings.GetString(166));
			this.cboVCellAlignment.SelectedIndex = Convert.ToInt32(SettingsStore.GetValue(ResourceStrings.GetString(204)));
			this.txtVCellHeight.Text = SettingsStore.GetValue(ResourceStrings.GetString(230));
			this.cboAngleSec.SelectedIndex = Convert.ToInt32(SettingsStore.GetValue(ResourceStrings.GetString(284)));
		}

		/// <summary>
		/// Only the controls are reset; nothing reaches OptionSet or the store until OK. The
		/// button's CausesValidation is false, so it still works while a box is flagged.
		/// </summary>
		private void default_Click(object sender, EventArgs e)
		{
			this.cboAnchorMode.SelectedIndex = 0;
			this.txtPageWide.Text = ResourceStrings.GetString(320);
			this.txtBufferValue.Text = "";
			this.txtSecBuyao.Text = ResourceStrings.GetString(330);
			this.txtForwardValue.Text = ResourceStrings.GetString(338);
			this.txtHScaleValue.Text = ResourceStrings.GetString(344);
			this.cboVCellAlignment.SelectedIndex = 0;
			this.txtVCellHeight.Text = ResourceStrings.GetString(350);
			this.cboAngleSec.SelectedIndex = 0;
		}

		private void OK_Click(object sender, EventArgs e)
		{
			OptionSet.AnchorMode = (OptionSet.OptionMode)this.cboAnchorMode.SelectedIndex;
			OptionSet.PageWide = Convert.ToDouble(this.txtPageWide.Text);
			OptionSet.BufferValue = this.txtBufferValue.Text;
			// OptionSet keeps SecBuyao after one resource-string substitution, and the stored form
			// gets a further substitution when it is saved below.
			OptionSet.SecBuyao = this.txtSecBuyao.Text.Replace(ResourceStrings.GetString(360), ResourceStrings.GetString(368));
			OptionSet.ForwardValue = Convert.ToDouble(this.txtForwardValue.Text);
			OptionSet.HScaleValue = Convert.ToDouble(this.txtHScaleValue.Text);
			OptionSet.VCellAlignment = (OptionSet.OptionKind)this.cboVCellAlignment.SelectedIndex;
			OptionSet.VCellHeight = Convert.ToDouble(this.txtVCellHeight.Text);
			OptionSet.nDirAngle = this.cboAngleSec.SelectedIndex;
			SettingsStore.SetValue(ResourceStrings.GetString(374), ((int)OptionSet.AnchorMode).ToString());
			SettingsStore.SetValue(ResourceStrings.GetString(408), OptionSet.PageWide.ToString());
			SettingsStore.SetValue(ResourceStrings.GetString(430), OptionSet.BufferValue);
			SettingsStore.SetValue(ResourceStrings.GetString(462), OptionSet.SecBuyao.Replace(ResourceStrings.GetString(502), ResourceStrings.GetString(508)));
			SettingsStore.SetValue(ResourceStrings.GetString(516), OptionSet.ForwardValue.ToString());
			SettingsStore.SetValue(ResourceStrings.GetString(554), OptionSet.HScaleValue.ToString());
			SettingsStore.SetValue(ResourceStrings.GetString(592), ((int)OptionSet.VCellAlignment).ToString());
			SettingsStore.SetValue(ResourceStrings.GetString(618), OptionSet.VCellHeight.ToString());
			SettingsStore.SetValue(ResourceStrings.GetString(672), OptionSet.nDirAngle.ToString());
			this.Close();
		}

		private void close_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void btnHelp_Click(object sender, EventArgs e)
		{
			try
			{
				// Failures such as a missing target raise exceptions derived from SystemException,
				// which are shown in a message box rather than ending the dialog.
				System.Diagnostics.Process.Start(AppPaths.GetAppDirectory() + ResourceStrings.GetString(708));
			}
			catch (System.SystemException ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Returns true when the text is invalid, matching CancelEventArgs.Cancel. Only values in
		/// (0, max] pass: with max 10, "2.5" passes, while "0", "10.5" and non-numbers fail.
		/// </summary>
		private bool IsIllegalCell(System.Windows.Forms.TextBox txt, double max)
		{
			// The result starts as invalid, so an empty or unparsable text, which throws inside
			// the try and is swallowed, stays flagged.
			bool result = true;
			try
			{
				double num = Convert.ToDouble(txt.Text);
				if (num > 0.0 && num <= max)
				{
					result = false;
				}
			}
			catch
			{
			}
			if (result)
			{
				// The error icon stays until that box's TextChanged handler clears it.
				this.errorProvider.SetError(txt, ResourceStrings.GetString(738));
			}
			return result;
		}

		private void txtPageWide_Validating(object sender, CancelEventArgs e)
		{
			// double.MaxValue leaves only the lower bound, so any positive number passes.
			e.Cancel = this.IsIllegalCell(this.txtPageWide, double.MaxValue);
		}

		private void txtForwardValue_Validating(object sender, CancelEventArgs e)
		{
			// Capped at 10: "10" passes and "10.1" fails. Setting Cancel keeps focus in the box.
			e.Cancel = this.IsIllegalCell(this.txtForwardValue, 10.0);
		}

		private void txtHScaleValue_Validating(object sender, CancelEventArgs e)
		{
			e.Cancel = this.IsIllegalCell(this.txtHScaleValue, double.MaxValue);
		}

		private void txtVCellHeight_Validating(object sender, CancelEventArgs e)
		{
			// Same range as the forward value: a height of "12" is flagged.
			e.Cancel = this.IsIllegalCell(this.txtVCellHeight, 10.0);
		}

		private void txtPageWide_TextChanged(object sender, EventArgs e)
		{
			// An empty message removes the ErrorProvider icon, so any edit clears the flag until
			// the next Validating check.
			this.errorProvider.SetError(this.txtPageWide, "");
		}

		private void txtHScaleValue_TextChanged(object sender, EventArgs e)
		{
			this.errorProvider.SetError(this.txtHScaleValue, "");
		}

		private void txtForwardValue_TextChanged(object sender, EventArgs e)
		{
			this.errorProvider.SetError(this.txtForwardValue, "");
		}

		private void txtVCellHeight_TextChanged(object sender, EventArgs e)
		{
			this.errorProvider.SetError(this.txtVCellHeight, "");
		}

		private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			System.Diagnostics.Process.Start(WebLinks.GetBlogUrl());
		}

		private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			System.Diagnostics.Process.Start(ResourceStrings.GetString(780));
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// components owns errorProvider, so disposing the container releases it too.
				if (null != this.components)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the two tabs and the button row and wires Validating and TextChanged only on the
		/// four numeric boxes. The combo item lists set the valid index ranges used by Load and OK.
		/// default_btn and help_btn skip validation. OK_btn is the AcceptButton, so Enter runs
		/// OK_Click, and close_btn is the CancelButton with DialogResult.Cancel.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabPage_Setting = new System.Windows.Forms.TabPage();
			this.groupBox_CgridValue = new System.Windows.Forms.GroupBox();
			this.txtHScaleValue = new System.Windows.Forms.TextBox();
			this.lblSecBuyao = new System.Windows.Forms.Label();
			this.lblHScaleValue = new System.Windows.Forms.Label();
			this.txtForwardValue = new System.Windows.Forms.TextBox();
			this.lblAnchorMode = new System.Windows.Forms.Label();
			this.lblBufferValue = new System.Windows.Forms.Label();
			this.lblForwardValue = new System.Windows.Forms.Label();
			this.txtSecBuyao = new System.Windows.Forms.TextBox();
			this.lblPageWide = new System.Windows.Forms.Label();
			this.cboAnchorMode = new System.Windows.Forms.ComboBox();
			this.txtPageWide = new System.Windows.Forms.TextBox();
			this.txtBufferValue = new System.Windows.Forms.TextBox();
			this.groupBox_TermsSetting = new System.Windows.Forms.GroupBox();
			this.cboAngleSec = new System.Windows.Forms.ComboBox();
			this.lblAngleSec = new System.Windows.Forms.Label();
			this.cboVCellAlignment = new System.Windows.Forms.ComboBox();
			this.lblVCellAlignment = new System.Windows.Forms.Label();
			this.txtVCellHeight = new System.Windows.Forms.TextBox();
			this.lblVCellHeight = new System.Windows.Forms.Label();
			this.tabPage_Author = new System.Windows.Forms.TabPage();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.linkLabel2 = new System.Windows.Forms.LinkLabel();
			this.Label1 = new System.Windows.Forms.Label();
			this.Label2 = new System.Windows.Forms.Label();
			this.Label3 = new System.Windows.Forms.Label();
			this.Label4 = new System.Windows.Forms.Label();
			this.default_btn = new System.Windows.Forms.Button();
			this.help_btn = new System.Windows.Forms.Button();
			this.OK_btn = new System.Windows.Forms.Button();
			this.close_btn = new System.Windows.Forms.Button();
			this.tabControl.SuspendLayout();
			this.tabPage_Setting.SuspendLayout();
			this.groupBox_CgridValue.SuspendLayout();
			this.groupBox_TermsSetting.SuspendLayout();
			this.tabPage_Author.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.pictureBox1).BeginInit();
			base.SuspendLayout();
			this.tabControl.Controls.Add(this.tabPage_Setting);
			this.tabControl.Controls.Add(this.tabPage_Author);
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Top;
			this.tabControl.Location = new System.Drawing.Point(0, 0);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(444, 482);
			this.tabControl.TabIndex = 0;
			this.tabPage_Setting.Controls.Add(this.groupBox_CgridValue);
			this.tabPage_Setting.Controls.Add(this.groupBox_TermsSetting);
			this.tabPage_Setting.Location = new System.Drawing.Point(4, 21);
			this.tabPage_Setting.Name = "tabPage_Setting";
			this.tabPage_Setting.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage_Setting.Size = new System.Drawing.Size(436, 457);
			this.tabPage_Setting.TabIndex = 0;
			this.tabPage_Setting.Text = "パラメータ設定";
			this.tabPage_Setting.UseVisualStyleBackColor = true;
			this.groupBox_CgridValue.Controls.Add(this.txtHScaleValue);
			this.groupBox_CgridValue.Controls.Add(this.lblSecBuyao);
			this.groupBox_CgridValue.Controls.Add(this.lblHScaleValue);
			this.groupBox_CgridValue.Controls.Add(this.txtForwardValue);
			this.groupBox_CgridValue.Controls.Add(this.lblAnchorMode);
			this.groupBox_CgridValue.Controls.Add(this.lblBufferValue);
			this.groupBox_CgridValue.Controls.Add(this.lblForwardValue);
			this.groupBox_CgridValue.Controls.Add(this.txtSecBuyao);
			this.groupBox_CgridValue.Controls.Add(this.lblPageWide);
			this.groupBox_CgridValue.Controls.Add(this.cboAnchorMode);
			this.groupBox_CgridValue.Controls.Add(this.txtPageWide);
			this.groupBox_CgridValue.Controls.Add(this.txtBufferValue);
			this.groupBox_CgridValue.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox_CgridValue.Location = new System.Drawing.Point(3, 3);
			this.groupBox_CgridValue.Name = "groupBox_CgridValue";
			this.groupBox_CgridValue.Size = new System.Drawing.Size(430, 232);
			this.groupBox_CgridValue.TabIndex = 0;
			this.groupBox_CgridValue.TabStop = false;
			this.groupBox_CgridValue.Text = "ですぎ長さ";
			this.txtHScaleValue.Location = new System.Drawing.Point(218, 189);
			this.txtHScaleValue.Name = "txtHScaleValue";
			this.txtHScaleValue.Size = new System.Drawing.Size(100, 21);
			this.txtHScaleValue.TabIndex = 3;
			this.txtHScaleValue.Text = "150";
			this.txtHScaleValue.TextChanged += new System.EventHandler(this.txtHScaleValue_TextChanged);
			this.txtHScaleValue.Validating += new System.ComponentModel.CancelEventHandler(this.txtHScaleValue_Validating);
			this.lblSecBuyao.AutoSize = true;
			this.lblSecBuyao.Location = new System.Drawing.Point(69, 123);
			this.lblSecBuyao.Name = "lblSecBuyao";
			this.lblSecBuyao.Size = new System.Drawing.Size(143, 12);
			this.lblSecBuyao.TabIndex = 6;
			this.lblSecBuyao.Text = "死にぎ水つて垂直法度 (VX):";
			this.lblHScaleValue.AutoSize = true;
			this.lblHScaleValue.Location = new System.Drawing.Point(105, 192);
			this.lblHScaleValue.Name = "lblHScaleValue";
			this.lblHScaleValue.Size = new System.Drawing.Size(107, 12);
			this.lblHScaleValue.TabIndex = 1;
			this.lblHScaleValue.Text = "死にぎ水水平閉連湯 (HX):";
			this.txtForwardValue.Location = new System.Drawing.Point(218, 157);
			this.txtForwardValue.Name = "txtForwardValue";
			this.txtForwardValue.Size = new System.Drawing.Size(100, 21);
			this.txtForwardValue.TabIndex = 2;
			this.txtForwardValue.Text = "2.5";
			this.txtForwardValue.TextChanged += new System.EventHandler(this.txtForwardValue_TextChanged);
			this.txtForwardValue.Validating += new System.ComponentModel.CancelEventHandler(this.txtForwardValue_Validating);
			this.lblAnchorMode.AutoSize = true;
			this.lblAnchorMode.Location = new System.Drawing.Point(141, 28);
			this.lblAnchorMode.Name = "lblAnchorMode";
			this.lblAnchorMode.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblAnchorMode.Size = new System.Drawing.Size(71, 12);
			this.lblAnchorMode.TabIndex = 0;
			this.lblAnchorMode.Text = "閉と注意:";
			this.lblBufferValue.AutoSize = true;
			this.lblBufferValue.Location = new System.Drawing.Point(69, 91);
			this.lblBufferValue.Name = "lblBufferValue";
			this.lblBufferValue.Size = new System.Drawing.Size(143, 12);
			this.lblBufferValue.TabIndex = 4;
			this.lblBufferValue.Text = "死にぎ水つて細部台語探 (ZJ):";
			this.lblForwardValue.AutoSize = true;
			this.lblForwardValue.Location = new System.Drawing.Point(105, 160);
			this.lblForwardValue.Name = "lblForwardValue";
			this.lblForwardValue.Size = new System.Drawing.Size(107, 12);
			this.lblForwardValue.TabIndex = 0;
			this.lblForwardValue.Text = "微花第𦚰格關連湯 (DX):";
			this.txtSecBuyao.Location = new System.Drawing.Point(218, 120);
			this.txtSecBuyao.Name = "txtSecBuyao";
			this.txtSecBuyao.Size = new System.Drawing.Size(100, 21);
			this.txtSecBuyao.TabIndex = 7;
			this.txtSecBuyao.Text = "1";
			this.lblPageWide.AutoSize = true;
			this.lblPageWide.Location = new System.Drawing.Point(105, 59);
			this.lblPageWide.Name = "lblPageWide";
			this.lblPageWide.Size = new System.Drawing.Size(107, 12);
			this.lblPageWide.TabIndex = 2;
			this.lblPageWide.Text = "第𦚰格尉法度 (EX):";
			this.cboAnchorMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboAnchorMode.FormattingEnabled = true;
			this.cboAnchorMode.Items.AddRange(new object[]
			{
				"あります",
				"ありません"
			});
			this.cboAnchorMode.Location = new System.Drawing.Point(218, 25);
			this.cboAnchorMode.Name = "cboAnchorMode";
			this.cboAnchorMode.Size = new System.Drawing.Size(121, 20);
			this.cboAnchorMode.TabIndex = 1;
			this.txtPageWide.Location = new System.Drawing.Point(218, 56);
			this.txtPageWide.Name = "txtPageWide";
			this.txtPageWide.Size = new System.Drawing.Size(100, 21);
			this.txtPageWide.TabIndex = 3;
			this.txtPageWide.Text = "200";
			this.txtPageWide.TextChanged += new System.EventHandler(this.txtPageWide_TextChanged);
			this.txtPageWide.Validating += new System.ComponentModel.CancelEventHandler(this.txtPageWide_Validating);
			this.txtBufferValue.Location = new System.Drawing.Point(218, 88);
			this.txtBufferValue.Name = "txtBufferValue";
			this.txtBufferValue.Size = new System.Drawing.Size(100, 21);
			this.txtBufferValue.TabIndex = 5;
			this.groupBox_TermsSetting.Controls.Add(this.cboAngleSec);
			this.groupBox_TermsSetting.Controls.Add(this.lblAngleSec);
			this.groupBox_TermsSetting.Controls.Add(this.cboVCellAlignment);
			this.groupBox_TermsSetting.Controls.Add(this.lblVCellAlignment);
			this.groupBox_TermsSetting.Controls.Add(this.txtVCellHeight);
			this.groupBox_TermsSetting.Controls.Add(this.lblVCellHeight);
			this.groupBox_TermsSetting.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.groupBox_TermsSetting.Location = new System.Drawing.Point(3, 241);
			this.groupBox_TermsSetting.Name = "groupBox_TermsSetting";
			this.groupBox_TermsSetting.Size = new System.Drawing.Size(430, 213);
			this.groupBox_TermsSetting.TabIndex = 1;
			this.groupBox_TermsSetting.TabStop = false;
			this.groupBox_TermsSetting.Text = "ひょうわく水値";
			this.cboAngleSec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboAngleSec.FormattingEnabled = true;
			this.cboAngleSec.Items.AddRange(new object[]
			{
				"0度",
				"90度"
			});
			this.cboAngleSec.Location = new System.Drawing.Point(218, 88);
			this.cboAngleSec.Name = "cboAngleSec";
			this.cboAngleSec.Size = new System.Drawing.Size(121, 20);
			this.cboAngleSec.TabIndex = 7;
			this.lblAngleSec.AutoSize = true;
			this.lblAngleSec.Location = new System.Drawing.Point(81, 91);
			this.lblAngleSec.Name = "lblAngleSec";
			this.lblAngleSec.Size = new System.Drawing.Size(131, 12);
			this.lblAngleSec.TabIndex = 5;
			this.lblAngleSec.Text = "トップ死にぎ水つて角度 (JD) :";
			this.cboVCellAlignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboVCellAlignment.DropDownWidth = 160;
			this.cboVCellAlignment.Items.AddRange(new object[]
			{
				"行の頂端",
				"行の中心",
				"行の底端"
			});
			this.cboVCellAlignment.Location = new System.Drawing.Point(218, 25);
			this.cboVCellAlignment.Name = "cboVCellAlignment";
			this.cboVCellAlignment.Size = new System.Drawing.Size(121, 20);
			this.cboVCellAlignment.TabIndex = 0;
			this.lblVCellAlignment.AutoSize = true;
			this.lblVCellAlignment.Location = new System.Drawing.Point(123, 28);
			this.lblVCellAlignment.Name = "lblVCellAlignment";
			this.lblVCellAlignment.Size = new System.Drawing.Size(89, 12);
			this.lblVCellAlignment.TabIndex = 4;
			this.lblVCellAlignment.Text = "格上以子編置 :";
			this.txtVCellHeight.Location = new System.Drawing.Point(218, 56);
			this.txtVCellHeight.Name = "txtVCellHeight";
			this.txtVCellHeight.Size = new System.Drawing.Size(100, 21);
			this.txtVCellHeight.TabIndex = 1;
			this.txtVCellHeight.Text = "5";
			this.txtVCellHeight.TextChanged += new System.EventHandler(this.txtVCellHeight_TextChanged);
			this.txtVCellHeight.Validating += new System.ComponentModel.CancelEventHandler(this.txtVCellHeight_Validating);
			this.lblVCellHeight.AutoSize = true;
			this.lblVCellHeight.Location = new System.Drawing.Point(105, 59);
			this.lblVCellHeight.Name = "lblVCellHeight";
			this.lblVCellHeight.Size = new System.Drawing.Size(107, 12);
			this.lblVCellHeight.TabIndex = 0;
			this.lblVCellHeight.Text = "微花第𦚰格關連湯 :";
			this.tabPage_Author.Controls.Add(this.pictureBox1);
			this.tabPage_Author.Controls.Add(this.linkLabel1);
			this.tabPage_Author.Controls.Add(this.linkLabel2);
			this.tabPage_Author.Controls.Add(this.Label1);
			this.tabPage_Author.Controls.Add(this.Label2);
			this.tabPage_Author.Controls.Add(this.Label3);
			this.tabPage_Author.Controls.Add(this.Label4);
			this.tabPage_Author.Location = new System.Drawing.Point(4, 21);
			this.tabPage_Author.Name = "tabPage_Author";
			this.tabPage_Author.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage_Author.Size = new System.Drawing.Size(436, 457);
			this.tabPage_Author.TabIndex = 1;
			this.tabPage_Author.Text = "著作権";
			this.tabPage_Author.UseVisualStyleBackColor = true;
			this.pictureBox1.Image = VeryTable.Properties.Resources.LogoImage;
			this.pictureBox1.Location = new System.Drawing.Point(178, 21);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(64, 64);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox1.TabIndex = 6;
			this.pictureBox1.TabStop = false;
			this.linkLabel1.AutoSize = true;
			this.linkLabel1.Location = new System.Drawing.Point(180, 220);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(77, 12);
			this.linkLabel1.TabIndex = 5;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "さんのブログ";
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			this.linkLabel2.AutoSize = true;
			this.linkLabel2.Location = new System.Drawing.Point(192, 198);
			this.linkLabel2.Name = "linkLabel2";
			this.linkLabel2.Size = new System.Drawing.Size(53, 12);
			this.linkLabel2.TabIndex = 4;
			this.linkLabel2.TabStop = true;
			this.linkLabel2.Text = "山田太郎";
			this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
			this.Label1.AutoSize = true;
			this.Label1.Location = new System.Drawing.Point(179, 176);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(77, 12);
			this.Label1.TabIndex = 3;
			this.Label1.Text = "QQ : 10000000";
			this.Label2.AutoSize = true;
			this.Label2.Location = new System.Drawing.Point(147, 154);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(143, 12);
			this.Label2.TabIndex = 2;
			this.Label2.Text = "E_mail : author@mail.example";
			this.Label3.AutoSize = true;
			this.Label3.Location = new System.Drawing.Point(188, 132);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(59, 12);
			this.Label3.TabIndex = 1;
			this.Label3.Text = "作者㊟山田太郎";
			this.Label4.AutoSize = true;
			this.Label4.Font = new System.Drawing.Font("新宋体", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			this.Label4.Location = new System.Drawing.Point(117, 110);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(203, 12);
			this.Label4.TabIndex = 0;
			this.Label4.Text = "Powered by サンプル開発チーム";
			this.default_btn.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.default_btn.CausesValidation = false;
			this.default_btn.Location = new System.Drawing.Point(4, 488);
			this.default_btn.Name = "default_btn";
			this.default_btn.Size = new System.Drawing.Size(75, 23);
			this.default_btn.TabIndex = 2;
			this.default_btn.Text = "文初値";
			this.default_btn.UseVisualStyleBackColor = true;
			this.default_btn.Click += new System.EventHandler(this.default_Click);
			this.help_btn.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.help_btn.CausesValidation = false;
			this.help_btn.Location = new System.Drawing.Point(365, 488);
			this.help_btn.Name = "help_btn";
			this.help_btn.Size = new System.Drawing.Size(75, 23);
			this.help_btn.TabIndex = 3;
			this.help_btn.Text = "プレビュー";
			this.help_btn.UseVisualStyleBackColor = true;
			this.help_btn.Click += new System.EventHandler(this.btnHelp_Click);
			this.OK_btn.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.OK_btn.Location = new System.Drawing.Point(203, 488);
			this.OK_btn.Name = "OK_btn";
			this.OK_btn.Size = new System.Drawing.Size(75, 23);
			this.OK_btn.TabIndex = 5;
			this.OK_btn.Text = "適用";
			this.OK_btn.UseVisualStyleBackColor = true;
			this.OK_btn.Click += new System.EventHandler(this.OK_Click);
			this.close_btn.DialogResult = DialogResult.Cancel;
			this.close_btn.Location = new System.Drawing.Point(284, 488);
			this.close_btn.Name = "close_btn";
			this.close_btn.Size = new System.Drawing.Size(75, 23);
			this.close_btn.TabIndex = 6;
			this.close_btn.Text = "終了";
			this.close_btn.UseVisualStyleBackColor = true;
			this.close_btn.Click += new System.EventHandler(this.close_Click);
			base.AcceptButton = this.OK_btn;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.CancelButton = this.close_btn;
			base.ClientSize = new System.Drawing.Size(444, 518);
			base.Controls.Add(this.close_btn);
			base.Controls.Add(this.OK_btn);
			base.Controls.Add(this.help_btn);
			base.Controls.Add(this.default_btn);
			base.Controls.Add(this.tabControl);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "SettingsForm";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "VeryTable INフレーム設定";
			base.Load += new System.EventHandler(this.SettingsForm_Load);
			this.tabControl.ResumeLayout(false);
			this.tabPage_Setting.ResumeLayout(false);
			this.groupBox_CgridValue.ResumeLayout(false);
			this.groupBox_CgridValue.PerformLayout();
			this.groupBox_TermsSetting.ResumeLayout(false);
			this.groupBox_TermsSetting.PerformLayout();
			this.tabPage_Author.ResumeLayout(false);
			this.tabPage_Author.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.pictureBox1).EndInit();
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Shows the per-box error icon; created in the constructor under components.
		/// </summary>
		private System.Windows.Forms.ErrorProvider errorProvider;

		/// <summary>
		/// Owns errorProvider and is disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.TabControl tabControl;

		private System.Windows.Forms.TabPage tabPage_Setting;

		private System.Windows.Forms.TabPage tabPage_Author;

		private System.Windows.Forms.GroupBox groupBox_CgridValue;

		/// <summary>
		/// Free text with no Validating handler, stored after substitution rather than parsed.
		/// </summary>
		private System.Windows.Forms.TextBox txtSecBuyao;

		private System.Windows.Forms.TextBox txtPageWide;

		private System.Windows.Forms.Label lblForwardValue;

		private System.Windows.Forms.Label lblPageWide;

		private System.Windows.Forms.Label lblBufferValue;

		private System.Windows.Forms.ComboBox cboAnchorMode;

		private System.Windows.Forms.Label lblAnchorMode;

		/// <summary>
		/// Free text with no Validating handler; it is copied and stored verbatim, and reset clears
		/// it to empty.
		/// </summary>
		private System.Windows.Forms.TextBox txtBufferValue;

		private System.Windows.Forms.GroupBox groupBox_TermsSetting;

		private System.Windows.Forms.ComboBox cboAngleSec;

		private System.Windows.Forms.Label lblAngleSec;

		private System.Windows.Forms.ComboBox cboVCellAlignment;

		private System.Windows.Forms.Label lblVCellAlignment;

		private System.Windows.Forms.TextBox txtForwardValue;

		private System.Windows.Forms.Label lblVCellHeight;

		private System.Windows.Forms.Button default_btn;

		private System.Windows.Forms.Button help_btn;

		private System.Windows.Forms.Button OK_btn;

		private System.Windows.Forms.Button close_btn;

		private System.Windows.Forms.LinkLabel linkLabel1;

		private System.Windows.Forms.LinkLabel linkLabel2;

		private System.Windows.Forms.Label Label1;

		private System.Windows.Forms.Label Label2;

		private System.Windows.Forms.Label Label3;

		private System.Windows.Forms.Label Label4;

		private System.Windows.Forms.PictureBox pictureBox1;

		private System.Windows.Forms.Label lblHScaleValue;

		private System.Windows.Forms.TextBox txtHScaleValue;

		private System.Windows.Forms.Label lblSecBuyao;

		private System.Windows.Forms.TextBox txtVCellHeight;
	}
}
