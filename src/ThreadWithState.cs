/*
 * Declares an internal class in the app's namespace with no members.
 */
using System.Windows.Forms;
using HtmlAgilityPack;
using Expand;

namespace 玩转影音D搜索器
{
	internal class ThreadWithState
	{
	}
}
