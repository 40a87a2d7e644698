/*
 * xUnit tests that drive the forms by finding controls by name and clicking buttons, and that call
 * the INI reader and the two static QvodToBdhdForm helpers directly. Some tests depend on helpers
 * in the stubs folder: a Python server started per test, and programs found through PATH. Parallel
 * runs are turned off because the tests change shared state such as PATH, the default web proxy
 * and the clipboard.
 */
using Expand;
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using 玩转影音D搜索器;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Tests
{
	/// <summary>
	/// Goes four folders up from the build output to reach the folder that holds stubs.
	/// </summary>
	private static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));

	public Tests()
	{
		// Relative names such as page.html and explorer.log then resolve against the output
		// folder.
		Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
	}

	private static Control Find(Form form, string name)
	{
		// Searches nested controls too; a name that is not found throws when index 0 is read from
		// the empty array.
		return form.Controls.Find(name, true)[0];
	}

	[Fact]
	public void TitleViewFillsEveryField()
	{
		using (MainForm form = new MainForm())
		{
			form.Show();
			Find(form, "textBox1").Text = Path.GetFullPath("page.html");
			((Button)Find(form, "button1")).PerformClick();
			Assert.Equal("cover.png", ((PictureBox)Find(form, "pictureBox1")).ImageLocation);
			string[] expected = { "某片", "某人", "第10集", "2026-12-01", "2020", "动作", "国语", "一个 故事" };
			for (int i = 0; i < expected.Length; i++)
			{
				Assert.Equal(expected[i], Find(form, "label" + (i + 1)).Text);
			}
		}
	}

	[Fact]
	public void IniFileReadsSectionsAndGivesEmptyForWhatIsMissing()
	{
		string path = Path.GetTempFileName();
		// Section B repeats key k, so the test shows that a lookup only matches inside the named
		// section.
		File.WriteAllText(path, "[A]\r\nk=a=b\r\n[B]\r\nk=second\r\n");
		IniFile ini = new IniFile(path);
		Assert.Equal("a=b", ini.IniReadValue("A", "k"));
		Assert.Equal("second", ini.IniReadValue("B", "k"));
		Assert.Equal("", ini.IniReadValue("A", "missing"));
		Assert.Equal("", ini.IniReadValue("C", "k"));
		Assert.Equal("", new IniFile(path + ".none").IniReadValue("A", "k"));
	}

	[Fact]
	public void AddDomainGivesEachMatchedAddress()
	{
		string answer = "<a href=\"http://h/x.m3u8\">x</a>\r\n<p>none</p>\r\n<a href=\"http://h/y.m3u8\">y</a>\r\n<img class=\"c\" src=\"a.png\"><a href=\"http://h/z.m3u8\">z</a>\r\n";
		Assert.Equal("http://h/x.m3u8\r\nhttp://h/y.m3u8\r\nhttp://h/z.m3u8\r\n", QvodToBdhdForm.addDomain(answer));
	}

	[Fact]
	public void QvodToBdhdConvertsThroughTheService()
	{
		// Binding to port 0 lets the OS pick a free port, which is then released so the server can
		// take it.
		TcpListener free = new TcpListener(IPAddress.Loopback, 0);
		free.Start();
		int port = ((IPEndPoint)free.LocalEndpoint).Port;
		free.Stop();
		Process server = Process.Start("python3", Path.Combine(Root, "stubs/qvod_server.py") + " " + port);
		try
		{
			// Polls up to 50 times, 100 ms apart, until the server accepts; if it never does, the
			// test continues anyway.
			for (int i = 0; i < 50; i++)
			{
				try
				{
					new TcpClient("127.0.0.1", port).Close();
					break;
				}
				catch (SocketException)
				{
					Thread.Sleep(100);
				}
			}
			WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
			string result = QvodToBdhdForm.qvodToBDHD("qvod://1&AAA111&a.rmvb|\r\nqvod://2&BBB222&b.rmvb|");
			Assert.Equal("http://convert.example/m3u8/AAA111.m3u8\r\nhttp://convert.example/m3u8/BBB222.m3u8\r\n", result);
			Assert.Equal("", QvodToBdhdForm.qvodToBDHD("no link here"));
		}
		finally
		{
			server.Kill();
		}
	}

	[Fact]
	public void CopyButtonPutsResultOnClipboard()
	{
		using (QvodToBdhdForm form = new QvodToBdhdForm())
		{
			form.Show();
			Find(form, "textBox2").Text = "http://h/x.m3u8";
			((Button)Find(form, "copybutton")).PerformClick();
			Assert.Equal("http://h/x.m3u8", Clipboard.GetText());
		}
	}

	[Fact]
	public void AutoUpdaterOpensDownloadPage()
	{
		// Puts stubs ahead of the rest of PATH, using a colon separator.
		Environment.SetEnvironmentVariable("PATH", Path.Combine(Root, "stubs") + ":" + Environment.GetEnvironmentVariable("PATH"));
		File.Delete("explorer.log");
		using (AutoUpdater form = new AutoUpdater())
		{
			form.Show();
			((Button)Find(form, "button2")).PerformClick();
		}
		// Waits up to five seconds for the log, then a little longer so the write can finish.
		for (int i = 0; i < 50 && !File.Exists("explorer.log"); i++)
		{
			Thread.Sleep(100);
		}
		Thread.Sleep(100);
		Assert.Equal("http://download.example/latest\n", File.ReadAllText("explorer.log"));
	}
}
