/*
 * Defines an empty 298×95 window whose only setup is its name, title and an empty Load handler.
 * Its button and text-box handlers have no body.
 */
using Expand;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace 玩转影音D搜索器
{
	public class SeedProduction : Form
	{
		private IContainer components;

		public SeedProduction()
		{
			InitializeComponent();
		}

		private void button1_Click(object sender, EventArgs e)
		{
		}

		private void textBox1_TextChanged(object sender, EventArgs e)
		{
		}

		private void SeedProduction_Load(object sender, EventArgs e)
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
			base.SuspendLayout();
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(298, 95);
			base.Name = "SeedProduction";
			this.Text = "种子已生成";
			base.Load += new EventHandler(SeedProduction_Load);
			base.ResumeLayout(false);
		}
	}
}
