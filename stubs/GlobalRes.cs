// Stand-in for the MICAPS3 host program's type GlobalRes: only what the module uses.
using System;

namespace renvofen.micaps3
{
	public static class GlobalRes
	{
		// 当前选中的符号及其模块
		public static string currentSubID;
		public static string currentSymbolModual;

		/// <summary>
		/// 按空白拆分字符串：[0]为词数，其后为各词
		/// </summary>
		public static string[] ToStringArray(string s)
		{
			string[] words = s.Split((char[])null,StringSplitOptions.RemoveEmptyEntries);
			string[] rt = new string[words.Length+1];
			rt[0] = words.Length.ToString();
			words.CopyTo(rt,1);
			return rt;
		}
	}
}
