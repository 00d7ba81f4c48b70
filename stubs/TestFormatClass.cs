// Stand-in for the MICAPS3 host program's type TestFormatClass: only what the module uses.
using System;

namespace renvofen.micaps3
{
	/// <summary>
	/// 数据格式识别模块的基类，各方法回答"yes"或"no"
	/// </summary>
	public abstract class TestFormatClass
	{
		public string deployPath;
		public string registeredName;

		public abstract String TestFormatByFileName(String filename);
		public abstract String TestFormatByXmlFlag(string xmlFlag);
		public abstract String TestFormatByHeader(String header);
	}
}
