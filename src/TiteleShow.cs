/*
 * Fills picture and label controls from one page's HTML, using patterns read from the Regex
 * section of Config.ini. Each method opens the ini, compiles the pattern stored under its own key,
 * walks every match and writes one named group into its control. As a result the last match wins,
 * and no match leaves the control unchanged. Label text has a fixed prefix removed, while the
 * picture method adds a scheme to protocol-relative paths from one image host.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Expand;

namespace 玩转影音D搜索器
{
	internal class TiteleShow
	{
		public static void TiteleShowPic(string t, PictureBox p, string pageData1)
		{
			IniFile config = new IniFile(Directory.GetCurrentDirectory() + "/Config.ini");
			// PicRegex must define a group named Url; if it doesn't, each match reads an empty
			// value and sets ImageLocation to an empty string.
			string RS_PicRegex = config.IniReadValue("Regex", "PicRegex");
			Regex rPic = new Regex(RS_PicRegex, RegexOptions.Compiled);
			for (Match mPic = rPic.Match(pageData1); mPic.Success; mPic = mPic.NextMatch())
			{
				// Only paths that begin with that exact host get the http: prefix. Example:
				// "//other/1.jpg" passes through unchanged.
				p.ImageLocation = Regex.Replace(mPic.Groups["Url"].Value, "^//images\\.dmzj\\.com", "http://images.dmzj.com");
			}
		}

		public static void TiteleShowName(string t, Label l, string pageData1)
		{
			IniFile config = new IniFile(Directory.GetCurrentDirectory() + "/Config.ini");
			string RS_NameRegex = config.IniReadValue("Regex", "NameRegex");
			Regex rName = new Regex(RS_NameRegex, RegexOptions.Compiled);
			// Every match overwrites l.Text, so with several matches only the last one stays
			// visible.
			for (Match mName = rName.Match(pageData1); mName.Success; mName = mName.NextMatch())
			{
				l.Text = mName.Groups["Name"].Value.Replace("副标题：", "");
			}
		}

		public static void TiteleShowActor(string t, Label l, string pageData1)
		{
			IniFile config = new IniFile(Directory.GetCurrentDirectory() + "/Config.ini");
			string RS_ActorRegex = config.IniReadValue("Regex", "ActorRegex");
			Regex rActor = new Regex(RS_ActorRegex, RegexOptions.Compiled);
			for (Match mActor = rActor.Match(pageData1); mActor.Success; mActor = mActor.NextMatch())
			{
				// Replace removes the prefix wherever it occurs in the captured text, not only at
				// its start.
				l.Text = mActor.Groups["Actor"].Value.Replace("作者:", "");
			}
		}

		public static void TiteleShowRemark(string t, Label l, string pageData1)
		{
			IniFile config = new IniFile(Directory.GetCurrentDirectory() + "/Config.ini");
			string RS_RemarkRegex = config.IniReadValue("Regex", "RemarkRegex");
			Regex rRemark = new Regex(RS_RemarkRegex, RegexOptions.Compiled);
			for (Match mRemark = rRemark.Match(pageData1); mRemark.Success; mRemark = mRemark.NextMatch())
			{
				l.Text = mRemark.Groups["Remark"].Value.Replace("更新:", "");
			}
		}

		public static void TiteleShowTime(string t, Label l, string pageData1)
		{
			IniFile config = new IniFile(Directory.GetCurrentDirectory() + "/Config.ini");
			string RS_TimeRegex = config.IniReadValue("Regex", "TimeRegex");
			Regex rTime = new Regex(RS_TimeRegex, RegexOptions.Compiled);
			for (Match mTime = rTime.Match(pageData1); mTime.Success; mTime = mTime.NextMatch())
			{
				l.Text = mTime.Groups["Time"].Value.Replace("更新时间:", "");
			}
		}

		public static void TiteleShowDate(string t, Label l, string pageData1)
		{
			IniFile config = new IniFile(Directory.GetCurrentDirectory() + "/Config.ini");
			string RS_DateRegex = config.IniReadValue("Regex", "DateRegex");
			Regex rDate = new Regex(RS_DateRegex, RegexOptions.Compiled);
			for (Match mDate = rDate.Match(pageData1); mDate.Success; mDate = mDate.NextMatch())
			{
				l.Text = mDate.Groups["Date"].Value.Replace("时间:", "");
			}
		}

		public static void TiteleShowIntroduce(string t, Label l, string pageData1)
		{
			IniFile config = new IniFile(Directory.GetCurrentDirectory() + "/Config.ini");
			string RS_IntroduceRegex = config.IniReadValue("Regex", "IntroduceRegex");
			Regex rIntroduce = new Regex(RS_IntroduceRegex, RegexOptions.Compiled);
			for (Match mIntroduce = rIntroduce.Match(pageData1); mIntroduce.Success; mIntroduce = mIntroduce.NextMatch())
			{
				// Only the exact lowercase, attribute-free forms of br, p and a tags become
				// spaces. Double quotes and commas become spaces, and single quotes are dropped.
				// Example: "<p>Hi, it's</p>" becomes " Hi  its ".
				l.Text = mIntroduce.Groups["Introduce"].Value.Replace("剧情介绍:", "").Replace("<br>", " ").Replace("</br>", " ").Replace("<p>", " ").Replace("</p>", " ").Replace("<a>", " ").Replace("</a>", " ").Replace("\"", " ").Replace(",", " ").Replace("'", "");
			}
		}

		public static void TiteleShowType(string t, Label l, string pageData1)
		{
			IniFile config = new IniFile(Directory.GetCurrentDirectory() + "/Config.ini");
			string RS_TypeRegex = config.IniReadValue("Regex", "TypeRegex");
			Regex rType = new Regex(RS_TypeRegex, RegexOptions.Compiled);
			for (Match mType = rType.Match(pageData1); mType.Success; mType = mType.NextMatch())
			{
				l.Text = mType.Groups["Type"].Value.Replace("类型:", "");
			}
		}

		public static void TiteleShowLanguage(string t, Label l, string pageData1)
		{
			IniFile config = new IniFile(Directory.GetCurrentDirectory() + "/Config.ini");
			// LanguageRegex must define a group named Language; otherwise each match writes an
			// empty string to the label.
			string RS_LanguageRegex = config.IniReadValue("Regex", "LanguageRegex");
			Regex rLanguage = new Regex(RS_LanguageRegex, RegexOptions.Compiled);
			for (Match mLanguage = rLanguage.Match(pageData1); mLanguage.Success; mLanguage = mLanguage.NextMatch())
			{
				l.Text = mLanguage.Groups["Language"].Value.Replace("语言:", "");
			}
		}
	}
}
