/*
 * Reads one INI value by rescanning the whole file on each call; a missing file, section or key
 * yields an empty string.
 */
using System.IO;

namespace Expand
{
	public class IniFile
	{
		private string path;

		public IniFile(string INIPath)
		{
			this.path = INIPath;
		}

		public string IniReadValue(string Section, string Key)
		{
			if (!File.Exists(this.path))
			{
				return "";
			}
			string current = null;
			foreach (string line in File.ReadAllLines(this.path))
			{
				string s = line.Trim();
				// Only the first '=' splits the line, so the line k=a=b gives the value a=b.
				int i = s.IndexOf('=');
				if (s.StartsWith("[") && s.EndsWith("]"))
				{
					current = s.Substring(1, s.Length - 2).Trim();
				}
				else if (current == Section && i > 0 && s.Substring(0, i).Trim() == Key)
				{
					return s.Substring(i + 1).Trim();
				}
			}
			return "";
		}
	}
}
