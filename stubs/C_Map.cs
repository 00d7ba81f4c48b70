// Stand-in for the MICAPS3 host program's map: a plain linear longitude/latitude projection
// over a fixed extent, drawn in a memory bitmap and shown on a screen control.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace renvofen.micaps3
{
	public class C_Map
	{
		public Bitmap memBitmap;
		// 屏幕视图的边距，以及屏幕视图在内存位图中的起点
		public int ScrLeftBlank, ScrTopBlank;
		public int ShiftX, ShiftY;
		private RectangleF extent;
		private Control screen;

		/// <summary>
		/// extent: X为西边经度，Y为南边纬度，Width、Height为经纬度跨度
		/// </summary>
		public C_Map(Control screen,int width,int height,RectangleF extent)
		{
			this.screen = screen;
			this.extent = extent;
			this.memBitmap = new Bitmap(width,height);
			screen.Paint += new PaintEventHandler(this.ScreenPaint);
		}

		// 经纬度到内存位图的像素，出界时返回false
		public bool MemTY(float lon,float lat,out float x,out float y)
		{
			x = (lon-extent.X)/extent.Width*memBitmap.Width;
			y = (extent.Bottom-lat)/extent.Height*memBitmap.Height;
			return x>=0 && x<memBitmap.Width && y>=0 && y<memBitmap.Height;
		}

		// 经纬度到屏幕视图的像素
		public bool ScrTY(float lon,float lat,out float x,out float y)
		{
			bool rt = MemTY(lon,lat,out x,out y);
			x -= ShiftX;
			y -= ShiftY;
			return rt;
		}

		// ScrTY的逆：屏幕视图的像素到经纬度
		public void YTScr(float x,float y,out float lon,out float lat)
		{
			lon = extent.X+(x+ShiftX)*extent.Width/memBitmap.Width;
			lat = extent.Bottom-(y+ShiftY)*extent.Height/memBitmap.Height;
		}

		// 把内存位图显示到屏幕
		public void Show()
		{
			screen.Refresh();
		}

		private void ScreenPaint(object sender,PaintEventArgs e)
		{
			e.Graphics.DrawImage(memBitmap,ScrLeftBlank-ShiftX,ScrTopBlank-ShiftY);
		}
	}
}
