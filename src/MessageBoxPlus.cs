/*
 * Thin wrapper that passes straight through to MessageBox with an owner window.
 */
using System.Windows.Forms;

namespace Expand
{
	public static class MessageBoxPlus
	{
		public static DialogResult Show(IWin32Window owner, string text)
		{
			return MessageBox.Show(owner, text);
		}
	}
}
