// Stand-in for the MICAPS3 host program's type SymbolButton: only what the module uses.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace renvofen.micaps3
{
	/// <summary>
	/// 调色板上的符号按钮
	/// </summary>
	public class SymbolButton:PictureBox
	{
		public string ID;
		public Bitmap image0;
		public string registerModualName;
	}
}
