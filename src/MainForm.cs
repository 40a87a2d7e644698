/*
 * Main window that downloads the address typed in the text box as UTF-8 text and hands the page
 * text, with that address, to one display call per field, filling the cover picture and eight
 * labels. The three lower buttons each open another window. A failed download shows a message box
 * and leaves the fields as they were.
 */
using Expand;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace 玩转影音D搜索器
{
	public class MainForm : Form
	{
		private IContainer components;

		private TextBox textBox1;

		private Button button1;

		private PictureBox pictureBox1;

		private Label label1;

		private Label label2;

		private Label label3;

		private Label label4;

		private Label label5;

		private Label label6;

		private Label label7;

		private Label label8;

		private Button button2;

		private Button button3;

		private Button button4;

		public MainForm()
		{
			InitializeComponent();
		}

		private void button1_Click(object sender, EventArgs e)
		{
			string t = this.textBox1.Text;
			string pageData1;
			try
			{
				WebClient client = new WebClient();
				client.Encoding = Encoding.UTF8;
				pageData1 = client.DownloadString(t);
			}
			catch (Exception ex)
			{
				MessageBoxPlus.Show(this, "页面获取失败！\r\n" + ex.Message);
				return;
			}
			// Every call gets the same page text, so the page is fetched only once per click.
			TiteleShow.TiteleShowPic(t, this.pictureBox1, pageData1);
			TiteleShow.TiteleShowName(t, this.label1, pageData1);
			TiteleShow.TiteleShowActor(t, this.label2, pageData1);
			TiteleShow.TiteleShowRemark(t, this.label3, pageData1);
			TiteleShow.TiteleShowTime(t, this.label4, pageData1);
			TiteleShow.TiteleShowDate(t, this.label5, pageData1);
			TiteleShow.TiteleShowType(t, this.label6, pageData1);
			TiteleShow.TiteleShowLanguage(t, this.label7, pageData1);
			TiteleShow.TiteleShowIntroduce(t, this.label8, pageData1);
		}

		private void button2_Click(object sender, EventArgs e)
		{
			QvodToBdhdForm qvodToBdhdForm = new QvodToBdhdForm();
			// The new window gets a reference back to this form through its form field.
			qvodToBdhdForm.form = this;
			qvodToBdhdForm.Show();
		}

		private void button3_Click(object sender, EventArgs e)
		{
			// Each click creates a new window, and nothing keeps track of earlier ones.
			new SeedProduction().Show();
		}

		private void button4_Click(object sender, EventArgs e)
		{
			new AutoUpdater().Show();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.textBox1 = new TextBox();
			this.button1 = new Button();
			this.pictureBox1 = new PictureBox();
			this.label1 = new Label();
			this.label2 = new Label();
			this.label3 = new Label();
			this.label4 = new Label();
			this.label5 = new Label();
			this.label6 = new Label();
			this.label7 = new Label();
			this.label8 = new Label();
			this.button2 = new Button();
			this.button3 = new Button();
			this.button4 = new Button();
			base.SuspendLayout();
			this.textBox1.Location = new Point(12, 12);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new Size(400, 21);
			this.textBox1.TabIndex = 0;
			this.textBox1.Text = "";
			this.button1.Location = new Point(418, 11);
			this.button1.Name = "button1";
			this.button1.Size = new Size(75, 23);
			this.button1.TabIndex = 1;
			this.button1.Text = "查看";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new EventHandler(button1_Click);
			this.pictureBox1.Location = new Point(12, 41);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new Size(120, 160);
			this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
			this.pictureBox1.TabIndex = 2;
			this.pictureBox1.TabStop = false;
			this.label1.Location = new Point(138, 41);
			this.label1.Name = "label1";
			this.label1.Size = new Size(355, 16);
			this.label1.TabIndex = 3;
			this.label1.Text = "名称";
			this.label2.Location = new Point(138, 59);
			this.label2.Name = "label2";
			this.label2.Size = new Size(355, 16);
			this.label2.TabIndex = 4;
			this.label2.Text = "作者";
			this.label3.Location = new Point(138, 77);
			this.label3.Name = "label3";
			this.label3.Size = new Size(355, 16);
			this.label3.TabIndex = 5;
			this.label3.Text = "更新";
			this.label4.Location = new Point(138, 95);
			this.label4.Name = "label4";
			this.label4.Size = new Size(355, 16);
			this.label4.TabIndex = 6;
			this.label4.Text = "更新时间";
			this.label5.Location = new Point(138, 113);
			this.label5.Name = "label5";
			this.label5.Size = new Size(355, 16);
			this.label5.TabIndex = 7;
			this.label5.Text = "时间";
			this.label6.Location = new Point(138, 131);
			this.label6.Name = "label6";
			this.label6.Size = new Size(355, 16);
			this.label6.TabIndex = 8;
			this.label6.Text = "类型";
			this.label7.Location = new Point(138, 149);
			this.label7.Name = "label7";
			this.label7.Size = new Size(355, 16);
			this.label7.TabIndex = 9;
			this.label7.Text = "语言";
			this.label8.Location = new Point(138, 167);
			this.label8.Name = "label8";
			this.label8.Size = new Size(355, 48);
			this.label8.TabIndex = 10;
			this.label8.Text = "剧情介绍";
			this.button2.Location = new Point(12, 221);
			this.button2.Name = "button2";
			this.button2.Size = new Size(155, 23);
			this.button2.TabIndex = 11;
			this.button2.Text = "提取B站M3u8地址";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new EventHandler(button2_Click);
			this.button3.Location = new Point(175, 221);
			this.button3.Name = "button3";
			this.button3.Size = new Size(155, 23);
			this.button3.TabIndex = 12;
			this.button3.Text = "种子制作";
			this.button3.UseVisualStyleBackColor = true;
			this.button3.Click += new EventHandler(button3_Click);
			this.button4.Location = new Point(338, 221);
			this.button4.Name = "button4";
			this.button4.Size = new Size(155, 23);
			this.button4.TabIndex = 13;
			this.button4.Text = "下载最新版";
			this.button4.UseVisualStyleBackColor = true;
			this.button4.Click += new EventHandler(button4_Click);
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(505, 256);
			base.Controls.Add(this.textBox1);
			base.Controls.Add(this.button1);
			base.Controls.Add(this.pictureBox1);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.label3);
			base.Controls.Add(this.label4);
			base.Controls.Add(this.label5);
			base.Controls.Add(this.label6);
			base.Controls.Add(this.label7);
			base.Controls.Add(this.label8);
			base.Controls.Add(this.button2);
			base.Controls.Add(this.button3);
			base.Controls.Add(this.button4);
			base.Name = "MainForm";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "玩转影音D搜索器";
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
