/*
 * Turns a pasted qvod link into a list of .m3u8 addresses. The button handler passes textBox1's
 * text to qvodToBDHD, which POSTs it as a gb2312 body and reduces the UTF-8 reply with addDomain.
 * setText2 then shows the result in textBox2 and reports success or failure. The copy button puts
 * textBox2's text on the clipboard.
 */
using Expand;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace 玩转影音D搜索器
{
	public class QvodToBdhdForm : Form
	{
		private IContainer components;

		private Button copybutton;

		private Button button1;

		private TextBox textBox2;

		private TextBox textBox1;

		public string str;

		public MainForm form;

		private MainForm f1;

		public QvodToBdhdForm()
		{
			this.f1 = new MainForm();
			InitializeComponent();
		}

		private void Form2_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Splits on '\r' only, and each piece adds at most one trimmed path plus CRLF, because
		/// Match returns only the first hit. No match anywhere returns an empty string. Example: a
		/// piece containing src="a/b.m3u8" adds "a/b.m3u8\r\n".
		/// </summary>
		public static string addDomain(string urldata)
		{
			string[] DataList = urldata.Split(new char[]
			{
				'\r'
			});
			string AddData = "";
			Regex regM3U8 = new Regex("(?<=(href|src)=\")[^\"]*?(\\.m3u8)(?=\")", RegexOptions.IgnoreCase);
			for (int i = 0; i < DataList.Length; i++)
			{
				if (regM3U8.IsMatch(DataList[i]))
				{
					AddData = AddData + regM3U8.Match(DataList[i]).Value.Trim() + "\r\n";
				}
			}
			return AddData;
		}

		public static string qvodToBDHD(string qvod)
		{

			try
			{
				string url = "http://qvod/load/#" + qvod;
				CookieContainer Cookie = new CookieContainer();
				byte[] bs = Encoding.GetEncoding("gb2312").GetBytes(url);
				WebClient client = new WebClient();
				// The request target is whatever text the config address returns. Any exception in
				// this block, including that download, falls through to the second attempt.
				HttpWebRequest httpWQ = (HttpWebRequest)WebRequest.Create(client.DownloadString("http://config.example/"));
				httpWQ.CookieContainer = Cookie;
				httpWQ.Method = "POST";
				httpWQ.AllowAutoRedirect = true;
				httpWQ.ContentType = "application/x-www-form-urlencoded";
				httpWQ.ContentLength = bs.Length;
				Stream newStream = httpWQ.GetRequestStream();
				newStream.Write(bs, 0, bs.Length);
				newStream.Close();
				using (HttpWebResponse httpWR = (HttpWebResponse)httpWQ.GetResponse())
				{
					return addDomain(new StreamReader(httpWR.GetResponseStream(), Encoding.GetEncoding("UTF-8")).ReadToEnd());
				}
			}
			catch (Exception)
			{
			}
            string url2;

            // Second attempt: the same body goes to a fixed host. If this also throws, the method
            // returns an empty string, which setText2 reports as a failure.
            try
            {
                url2 = "http://qvod/load/#" + qvod;
                CookieContainer Cookie = new CookieContainer();
                byte[] bs = Encoding.GetEncoding("gb2312").GetBytes(url2);
                HttpWebRequest httpWQ = (HttpWebRequest)WebRequest.Create("http://m.qvod.com");
                httpWQ.CookieContainer = Cookie;
                httpWQ.Method = "POST";
                httpWQ.ContentType = "application/x-www-form-urlencoded";
                httpWQ.ContentLength = bs.Length;
                Stream newStream = httpWQ.GetRequestStream();
                newStream.Write(bs, 0, bs.Length);
                newStream.Close();
                using (HttpWebResponse httpWR = (HttpWebResponse)httpWQ.GetResponse())
                {
                    return addDomain(new StreamReader(httpWR.GetResponseStream(), Encoding.GetEncoding("UTF-8")).ReadToEnd());
                }
            }
            catch
            {
                url2 = "";
            }
            return url2;
        }

		public int setText2(string str)
		{
			this.textBox2.Text = str;
			this.button1.Enabled = true;
			// A blank or whitespace-only result counts as a failed conversion, and the button is
			// re-enabled either way.
			if (str.Trim() == "")
			{
				MessageBoxPlus.Show(this, "转换失败！\r\n");
			}
			else
			{
				MessageBoxPlus.Show(this, "转换成功！\r\n");
			}
			return -1;
		}

		private void button1_Click(object sender, EventArgs e)
		{
			Func<string, int> mysetText = new Func<string, int>(this.setText2);
			// The qvodToBDHD argument is evaluated before Invoke, on the click handler's thread.
			// The form therefore waits until both network attempts finish or fail.
			this.textBox2.Invoke(mysetText, new object[]
			{
				qvodToBDHD(this.textBox1.Text)
			});
		}

		private void copybutton_Click(object sender, EventArgs e)
		{
			Clipboard.SetDataObject(this.textBox2.Text);
		}

		private void textBox1_TextChanged(object sender, EventArgs e)
		{
		}

		private void textBox2_TextChanged(object sender, EventArgs e)
		{
		}

		private void Qvodtobdhd_Load(object sender, EventArgs e)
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
			this.copybutton = new Button();
			this.button1 = new Button();
			this.textBox2 = new TextBox();
			this.textBox1 = new TextBox();
			SuspendLayout();
			this.copybutton.Location = new Point(417, 49);
			this.copybutton.Name = "copybutton";
			this.copybutton.Size = new Size(125, 31);
			this.copybutton.TabIndex = 14;
			this.copybutton.Text = "复制转换B站M3u8地址";
			this.copybutton.UseVisualStyleBackColor = true;
			this.copybutton.Click += new EventHandler(copybutton_Click);
			this.button1.Location = new Point(417, 12);
			this.button1.Name = "button1";
			this.button1.Size = new Size(125, 31);
			this.button1.TabIndex = 13;
			this.button1.Text = "转换B站M3u8地址";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new EventHandler(button1_Click);
			this.textBox2.Location = new Point(12, 123);
			this.textBox2.Multiline = true;
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new Size(399, 128);
			this.textBox2.TabIndex = 12;
			this.textBox2.TextChanged += new EventHandler(textBox2_TextChanged);
			this.textBox1.Location = new Point(12, 12);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new Size(399, 105);
			this.textBox1.TabIndex = 11;
			this.textBox1.Text = "qvod://195482&6C3A3B65B12DBADA7E6198EC5C600B3177873581&372647685&422b35a500346be070f78e21e16128f1ee/&文件大小(KB):1421198.1 mb/";
			this.textBox1.TextChanged += new EventHandler(textBox1_TextChanged);
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(549, 262);
			base.Controls.Add(this.copybutton);
			base.Controls.Add(this.button1);
			base.Controls.Add(this.textBox2);
			base.Controls.Add(this.textBox1);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.Name = "Qvodtobdhd";
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "提取qvod资源对应的B站M3u8地址的工具";
			base.Load += new EventHandler(Qvodtobdhd_Load);
			ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
