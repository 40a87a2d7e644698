/*
 * Shows a small centred window with one button that starts explorer.exe with a fixed download
 * address. The constructor also opens Config.ini into a field before building the controls.
 */
using Expand;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;

namespace 玩转影音D搜索器
{
	public class AutoUpdater : Form
	{
		private IContainer components;

		private Button button2;

		private IniFile iniConfig;

		public AutoUpdater()
		{
			// The path comes from the current working directory, not the executable's folder, so
			// the file used depends on where the program was started.
			this.iniConfig = new IniFile(Directory.GetCurrentDirectory() + "/Config.ini");
			InitializeComponent();
		}

		private void button2_Click(object sender, EventArgs e)
		{
			Process.Start("explorer.exe", "http://download.example/latest");
		}

		private void AutoUpdater_Load_1(object sender, EventArgs e)
		{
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
			this.button2 = new Button();
			base.SuspendLayout();
			this.button2.Location = new Point(12, 12);
			this.button2.Name = "button2";
			this.button2.Size = new Size(181, 38);
			this.button2.TabIndex = 0;
			this.button2.Text = "点此从[百度网盘]下载最新版";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new EventHandler(button2_Click);
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(215, 73);
			base.Controls.Add(this.button2);
			base.Name = "AutoUpdater";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "新版本可用";
			base.Load += new EventHandler(AutoUpdater_Load_1);
			base.ResumeLayout(false);
		}
	}
}
