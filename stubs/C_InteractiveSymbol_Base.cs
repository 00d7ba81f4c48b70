// Stand-in for the MICAPS3 host program's type C_InteractiveSymbol_Base: only what the module uses.
using System;
using System.Drawing;
using System.IO;

namespace renvofen.micaps3
{
	/// <summary>
	/// 交互符号的基类
	/// </summary>
	public abstract class C_InteractiveSymbol_Base
	{
		// 控制点，PointF[]，X为经度，Y为纬度
		public object data;
		public C_Map map;

		public abstract bool Selected(Graphics canvas,float lon,float lat,float x,float y);
		public abstract void Draw(Graphics g,bool onMem);
		public abstract void SaveMicaps14(StreamWriter sw);
		public abstract void MoveTo();
		public abstract void SaveXml(StreamWriter sw);
	}
}
