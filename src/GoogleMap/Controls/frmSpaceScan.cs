/*
 * Takes a latitude and longitude from the user, either as decimal degrees or as degrees, minutes
 * and seconds, and drives the map page shown in a WebBrowser that the caller passes in. On load,
 * both groups of fields are filled from the shared ScanLocation setting, and the two radio buttons
 * choose which group can be edited. The search validates the selected group, then calls the page's
 * gotoPoint, zoomin, markCenter and addgraphrect_frm script functions in that order, and then
 * closes the form. Only the DMS path writes the entered point back to ScanLocation.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GoogleMap;
using GoogleMap.ConstantDefine;

namespace GoogleMap.Controls
{
	public class frmSpaceScan : Form
	{
		private Button button3;
		private Button button4;
		private IContainer components;
		private Label label1;
		private Label label2;
		private Label label3;
		private Label label4;
		private Label label5;
		private Label label6;
		private Label label7;
		private Label label8;
		/// <summary>
		/// The map browser handed in by the owner. It is never added to this form's Controls, so it
		/// is not disposed along with this form.
		/// </summary>
		private WebBrowser m_webBrowser;
		private ProgressBar progressBar1;
		private RadioButton radioButton1;
		private RadioButton radioButton2;
		private TextBox textBox_DMS_1;
		private TextBox textBox_DMS_2;
		private TextBox textBox_DMS_3;
		private TextBox textBox_DMS_4;
		private TextBox textBox_DMS_5;
		private TextBox textBox_DMS_6;
		private TextBox textBox_Lat;
		private TextBox textBox_Lng;

		public frmSpaceScan(WebBrowser wbMap)
		{
			InitializeComponent();
			m_webBrowser = wbMap;
		}

		/// <summary>
		/// Runs the search for whichever format is selected. Fields are checked in order and only
		/// the first problem is reported: its box gets focus and the method returns before Close,
		/// so the dialog stays open for correction.
		/// </summary>
		private void button3_Click(object sender, EventArgs e)
		{

			if (this.radioButton1.Checked==true)
			{
				if (this.textBox_Lat.Text.Length == 0)
				{
					MessageBox.Show("緯度不能為空！");
					this.textBox_Lat.Focus();
					return;
				}
				if (this.textBox_Lng.Text.Length == 0)
				{
					MessageBox.Show("經度不能為空！");
					this.textBox_Lng.Focus();
					return;
				}
				try
				{
					Convert.ToDouble(this.textBox_Lat.Text);
				}
				catch
				{
					MessageBox.Show("緯度格式不對！");
					this.textBox_Lat.Focus();
					return;
				}
				try
				{
					Convert.ToDouble(this.textBox_Lng.Text);
					
				}
				catch
				{
					MessageBox.Show("經度格式不對！");
					this.textBox_Lng.Focus();
					return;
				}
				m_webBrowser.Document.InvokeScript("gotoPoint", new object[] { Convert.ToDouble(this.textBox_Lat.Text), Convert.ToDouble(this.textBox_Lng.Text) });
				m_webBrowser.Document.InvokeScript("zoomin");
				m_webBrowser.Document.InvokeScript("markCenter", new object[] { "<div style='width:100;font-size:16px;color:black;backgroup:#CCFF99#'>經緯度" + this.textBox_Lat.Text + "," + this.textBox_Lng.Text + "</div>" });
				// Builds a 0.1 by 0.1 degree square centred on the point, with x as longitude and
				// y as latitude. For latitude 25.51 and longitude 121.5, the corner is 121.45,
				// 25.46.
				RectangleF rectf = new RectangleF(Convert.ToSingle(this.textBox_Lng.Text) - 0.05f, Convert.ToSingle(this.textBox_Lat.Text) - 0.05f, 0.1f, 0.1f);
				m_webBrowser.Document.InvokeScript("addgraphrect_frm", new object[] { rectf});
		}
		else
		{
			// The DMS search does nothing while the progress bar holds a nonzero value.
			if (this.progressBar1.Value != 0)
			{
				return;
			}
			double lat = ConstantDefine.DownloadSetting.SetForm.ScanLocation.Lat;
			double lng = ConstantDefine.DownloadSetting.SetForm.ScanLocation.Lng;
			if (this.textBox_DMS_1.Text.Length == 0)
			{
				MessageBox.Show("緯度度不能为空");
				this.textBox_DMS_1.Focus();
				return;
			}
			// TryParse writes into lat here only as a scratch target. lat is recomputed from all
			// three boxes once the seconds check passes.
			if (!double.TryParse(this.textBox_DMS_1.Text, out lat))
			{
				MessageBox.Show("緯度度不能为数字");
				this.textBox_DMS_1.Focus();
				return;
			}
			if (this.textBox_DMS_2.Text.Length == 0)
			{
				MessageBox.Show("緯度分不能为空");
				this.textBox_DMS_2.Focus();
				return;
			}
			if (!double.TryParse(this.textBox_DMS_2.Text, out lat))
			{
				MessageBox.Show("緯度分不能为数字");
				this.textBox_DMS_2.Focus();
				return;
			}
			if (this.textBox_DMS_3.Text.Length == 0)
			{
				MessageBox.Show("緯度秒不能为空");
				this.textBox_DMS_3.Focus();
				return;
			}
			if (!double.TryParse(this.textBox_DMS_3.Text, out lat))
			{
				MessageBox.Show("緯度秒不能为数字");
				this.textBox_DMS_3.Focus();
				return;
			}
			// Reached only after all three latitude parts have passed TryParse with the same
			// culture, so double.Parse cannot fail here.
			lat = cDu(double.Parse(this.textBox_DMS_1.Text), double.Parse(this.textBox_DMS_2.Text), double.Parse(this.textBox_DMS_3.Text));
			if (this.textBox_DMS_4.Text.Length == 0)
			{
				MessageBox.Show("经度度不能为空");
				this.textBox_DMS_4.Focus();
				return;
			}
			if (!double.TryParse(this.textBox_DMS_4.Text, out lng))
			{
				MessageBox.Show("经度度不能为数字");
				this.textBox_DMS_4.Focus();
				return;
			}
			if (this.textBox_DMS_5.Text.Length == 0)
			{
				MessageBox.Show("经度分不能为空");
				this.textBox_DMS_5.Focus();
				return;
			}
			if (!double.TryParse(this.textBox_DMS_5.Text, out lng))
			{
				MessageBox.Show("经度分不能为数字");
				this.textBox_DMS_5.Focus();
				return;
			}
			if (this.textBox_DMS_6.Text.Length == 0)
			{
				MessageBox.Show("经度秒不能为空");
				this.textBox_DMS_6.Focus();
				return;
			}
			if (!double.TryParse(this.textBox_DMS_6.Text, out lng))
			{
				MessageBox.Show("经度秒不能为数字");
				this.textBox_DMS_6.Focus();
				return;
			}
			lng = cDu(double.Parse(this.textBox_DMS_4.Text), double.Parse(this.textBox_DMS_5.Text), double.Parse(this.textBox_DMS_6.Text));
			// Storing the converted point means the next opening of this form starts from it,
			// because Load reads the same setting.
			ConstantDefine.DownloadSetting.SetForm.ScanLocation.Lat = lat;
			ConstantDefine.DownloadSetting.SetForm.ScanLocation.Lng = lng;
			// This path passes the coordinates to the script as strings with a '.' decimal point,
			// while the decimal path passes doubles.
			m_webBrowser.Document.InvokeScript("gotoPoint", new object[] { lat.ToString(System.Globalization.CultureInfo.InvariantCulture), lng.ToString(System.Globalization.CultureInfo.InvariantCulture) });
			m_webBrowser.Document.InvokeScript("zoomin");
			m_webBrowser.Document.InvokeScript("markCenter", new object[] { "<div style='width:100;font-size:16px;color:black;backgroup:#CCFF99#'>經緯度" + lat.ToString() + "," + lng.ToString() + "</div>" });
			// The same square as on the decimal path, built from the converted values.
			RectangleF rectf = new RectangleF(Convert.ToSingle(lng) - 0.05f,Convert.ToSingle( lat) - 0.05f, 0.1f, 0.1f);
			m_webBrowser.Document.InvokeScript("addgraphrect_frm", new object[] { rectf });
		}

			// Reached only after a search has completed on either path.
			base.Close();

		}

		private void button4_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		/// <summary>
		/// Converts degrees, minutes and seconds to decimal degrees: 25, 30, 36 gives 25 + 0.5 +
		/// 0.01 = 25.51. Minutes and seconds are not range-checked, so 0, 90, 0 yields 1.5.
		/// </summary>
		private double cDu(double dd, double ff, double mm)
		{
			return dd + (ff / 60.0) + (mm / 3600.0);
		}

		protected override void Dispose(bool disposing)
		{
			if ((disposing && (this.components != null)))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Fills both groups from the shared ScanLocation, so switching format shows the same
		/// point. Checking radioButton1 raises its CheckedChanged handler, which disables the DMS
		/// boxes.
		/// </summary>
		private void frmSpaceScan_Load(object sender, EventArgs e)
		{
			
			this.radioButton1.Checked = true;
			this.textBox_Lat.Text = ConstantDefine.DownloadSetting.SetForm.ScanLocation.Lat.ToString();
			this.textBox_Lng.Text = ConstantDefine.DownloadSetting.SetForm.ScanLocation.Lng.ToString();
			// Splits the stored decimal value into whole degrees, minutes and seconds, rounded to the
			// nearest second: half a second is added before the parts are cut off. For 25.51: floor
			// gives 25, 0.51 × 60 = 30.6 floors to 30, and 0.6 × 60 = 36; 24.95 gives 24, 57 and 0.
			double value = ConstantDefine.DownloadSetting.SetForm.ScanLocation.Lat + 0.5 / 3600.0;
			int degrees = (int)Math.Floor(value);
			int minutes = (int)Math.Floor((value - degrees) * 60.0);
			int seconds = (int)(((value - degrees) * 60.0 - minutes) * 60.0);
			this.textBox_DMS_1.Text = degrees.ToString("###0");
			this.textBox_DMS_2.Text = minutes.ToString("###0");
			this.textBox_DMS_3.Text = seconds.ToString("###0");
			value = ConstantDefine.DownloadSetting.SetForm.ScanLocation.Lng + 0.5 / 3600.0;
			degrees = (int)Math.Floor(value);
			minutes = (int)Math.Floor((value - degrees) * 60.0);
			seconds = (int)(((value - degrees) * 60.0 - minutes) * 60.0);
			this.textBox_DMS_4.Text = degrees.ToString("###0");
			this.textBox_DMS_5.Text = minutes.ToString("###0");
			this.textBox_DMS_6.Text = seconds.ToString("###0");
			// The bar stays hidden; its value only decides whether the DMS branch runs.
			this.progressBar1.Visible = false;


		}

		/// <summary>
		/// Designer layout. The longitude row sits above the latitude row, Enter in the longitude
		/// box is wired to start the search, and the Load handler is attached here.
		/// </summary>
		private void InitializeComponent()
		{
			this.textBox_Lng = new System.Windows.Forms.TextBox();
			this.textBox_Lat = new System.Windows.Forms.TextBox();
			this.button4 = new System.Windows.Forms.Button();
			this.button3 = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.textBox_DMS_6 = new System.Windows.Forms.TextBox();
			this.textBox_DMS_5 = new System.Windows.Forms.TextBox();
			this.textBox_DMS_4 = new System.Windows.Forms.TextBox();
			this.textBox_DMS_3 = new System.Windows.Forms.TextBox();
			this.textBox_DMS_2 = new System.Windows.Forms.TextBox();
			this.textBox_DMS_1 = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// textBox_Lng
			// 
			this.textBox_Lng.Location = new System.Drawing.Point(85, 21);
			this.textBox_Lng.Name = "textBox_Lng";
			this.textBox_Lng.Size = new System.Drawing.Size(87, 21);
			this.textBox_Lng.TabIndex = 20;
			this.textBox_Lng.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_Lng_KeyPress);
			// 
			// textBox_Lat
			// 
			this.textBox_Lat.Location = new System.Drawing.Point(85, 46);
			this.textBox_Lat.Name = "textBox_Lat";
			this.textBox_Lat.Size = new System.Drawing.Size(87, 21);
			this.textBox_Lat.TabIndex = 19;
			// 
			// button4
			// 
			this.button4.Location = new System.Drawing.Point(104, 108);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(68, 32);
			this.button4.TabIndex = 15;
			this.button4.Text = "取消查詢";
			this.button4.UseVisualStyleBackColor = true;
			this.button4.Click += new System.EventHandler(this.button4_Click);
			// 
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(28, 108);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(68, 32);
			this.button3.TabIndex = 10;
			this.button3.Text = "查詢";
			this.button3.UseVisualStyleBackColor = true;
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(28, 46);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(48, 16);
			this.label2.TabIndex = 9;
			this.label2.Text = "緯度:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(28, 21);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(50, 16);
			this.label1.TabIndex = 8;
			this.label1.Text = "經度:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(28, 142);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(144, 20);
			this.progressBar1.Step = 1;
			this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.progressBar1.TabIndex = 18;
			// 
			// radioButton2
			// 
			this.radioButton2.Location = new System.Drawing.Point(28, 198);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(46, 21);
			this.radioButton2.TabIndex = 12;
			this.radioButton2.Text = "DMS";
			this.radioButton2.UseVisualStyleBackColor = true;
			this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
			// 
			// radioButton1
			// 
			this.radioButton1.Location = new System.Drawing.Point(29, 173);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(44, 22);
			this.radioButton1.TabIndex = 11;
			this.radioButton1.Text = "D.D";
			this.radioButton1.UseVisualStyleBackColor = true;
			this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
			// 
			// textBox_DMS_6
			// 
			this.textBox_DMS_6.Location = new System.Drawing.Point(200, 128);
			this.textBox_DMS_6.Name = "textBox_DMS_6";
			this.textBox_DMS_6.Size = new System.Drawing.Size(44, 21);
			this.textBox_DMS_6.TabIndex = 29;
			// 
			// textBox_DMS_5
			// 
			this.textBox_DMS_5.Location = new System.Drawing.Point(200, 104);
			this.textBox_DMS_5.Name = "textBox_DMS_5";
			this.textBox_DMS_5.Size = new System.Drawing.Size(44, 21);
			this.textBox_DMS_5.TabIndex = 28;
			// 
			// textBox_DMS_4
			// 
			this.textBox_DMS_4.Location = new System.Drawing.Point(200, 79);
			this.textBox_DMS_4.Name = "textBox_DMS_4";
			this.textBox_DMS_4.Size = new System.Drawing.Size(44, 21);
			this.textBox_DMS_4.TabIndex = 27;
			// 
			// textBox_DMS_3
			// 
			this.textBox_DMS_3.Location = new System.Drawing.Point(85, 129);
			this.textBox_DMS_3.Name = "textBox_DMS_3";
			this.textBox_DMS_3.Size = new System.Drawing.Size(44, 21);
			this.textBox_DMS_3.TabIndex = 26;
			// 
			// textBox_DMS_2
			// 
			this.textBox_DMS_2.Location = new System.Drawing.Point(85, 104);
			this.textBox_DMS_2.Name = "textBox_DMS_2";
			this.textBox_DMS_2.Size = new System.Drawing.Size(44, 21);
			this.textBox_DMS_2.TabIndex = 25;
			// 
			// textBox_DMS_1
			// 
			this.textBox_DMS_1.Location = new System.Drawing.Point(85, 79);
			this.textBox_DMS_1.Name = "textBox_DMS_1";
			this.textBox_DMS_1.Size = new System.Drawing.Size(44, 21);
			this.textBox_DMS_1.TabIndex = 24;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(174, 130);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(16, 16);
			this.label8.TabIndex = 31;
			this.label8.Text = "秒";
			this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(174, 105);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(12, 16);
			this.label7.TabIndex = 30;
			this.label7.Text = "分";
			this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(174, 80);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(24, 16);
			this.label6.TabIndex = 23;
			this.label6.Text = "度:";
			this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(56, 130);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(24, 16);
			this.label5.TabIndex = 22;
			this.label5.Text = "秒";
			this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(56, 105);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(16, 16);
			this.label4.TabIndex = 21;
			this.label4.Text = "分";
			this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(56, 80);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(25, 14);
			this.label3.TabIndex = 14;
			this.label3.Text = "度:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// frmSpaceScan
			// 
			this.ClientSize = new System.Drawing.Size(260, 238);
			this.Controls.Add(this.textBox_DMS_6);
			this.Controls.Add(this.textBox_DMS_5);
			this.Controls.Add(this.textBox_DMS_4);
			this.Controls.Add(this.textBox_DMS_3);
			this.Controls.Add(this.textBox_DMS_2);
			this.Controls.Add(this.textBox_DMS_1);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.radioButton2);
			this.Controls.Add(this.radioButton1);
			this.Controls.Add(this.button4);
			this.Controls.Add(this.button3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.textBox_Lng);
			this.Controls.Add(this.textBox_Lat);
			this.Controls.Add(this.progressBar1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSpaceScan";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "空間位置查詢";
			this.Load += new System.EventHandler(this.frmSpaceScan_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// Each handler acts only when its own button becomes checked, because unchecking the other
		/// button also raises CheckedChanged. Together they keep exactly one group of boxes
		/// editable.
		/// </summary>
		private void radioButton1_CheckedChanged(object sender, EventArgs e)
		{
			if(this.radioButton1.Checked==true)
			{
				this.textBox_Lat.Enabled=true;
				this.textBox_Lng.Enabled=true;
				this.textBox_DMS_1.Enabled=false;
				this.textBox_DMS_2.Enabled=false;
				this.textBox_DMS_3.Enabled=false;
				this.textBox_DMS_4.Enabled=false;
				this.textBox_DMS_5.Enabled=false;
				this.textBox_DMS_6.Enabled=false;

			}
		}

		private void radioButton2_CheckedChanged(object sender, EventArgs e)
		{
			if(this.radioButton2.Checked==true)
			{
				this.textBox_Lat.Enabled=false;
				this.textBox_Lng.Enabled=false;
				this.textBox_DMS_1.Enabled=true;
				this.textBox_DMS_2.Enabled=true;
				this.textBox_DMS_3.Enabled=true;
				this.textBox_DMS_4.Enabled=true;
				this.textBox_DMS_5.Enabled=true;
				this.textBox_DMS_6.Enabled=true;
			}
		}

		/// <summary>
		/// Enter in the longitude box runs the same search as the button. button3_Click never reads
		/// the null sender and args.
		/// </summary>
		private void textBox_Lng_KeyPress(object sender, KeyPressEventArgs e)
		{
			if(e.KeyChar=='\r')
			{
				this.button3_Click(null,null);
			}
		}
	}
}
