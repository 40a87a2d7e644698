/*
 * Entry point that runs MainForm on an STA thread until that form closes.
 */
using System;
using System.Windows.Forms;

namespace 玩转影音D搜索器
{
	internal static class Program
	{
		[STAThread]
		private static void Main()
		{
			Application.Run(new MainForm());
		}
	}
}
