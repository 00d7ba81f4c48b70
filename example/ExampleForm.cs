/*
 * Opens a window in which the interactive module's registered symbols fill a left palette and
 * mouse clicks on a map panel build polylines in longitude and latitude. Left clicks gather points
 * in a pending list. A right click with two or more points turns them into a line, draws it into
 * the map's memory bitmap and keeps it in a list. Mouse moves test that list for highlighting, and
 * Ctrl+S writes it out. Main first reports how the module judges an existing file, then runs the
 * form.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace renvofen.micaps3
{
	/// <summary>
	/// 示例：代替MICAPS3主程序载入交互模块。
	/// 左边调色板选符号，地图上左键加点、右键结束一条线，指针下的线变绿，Ctrl+S保存为Micaps14格式
	/// </summary>
	public class ExampleForm:Form
	{
		private string fileName;
		private C_Map map;
		private Graphics memGraphics;
		private ArrayList points = new ArrayList();
		private ArrayList lines = new ArrayList();

		public ExampleForm(string fileName,InteractiveTestFormat testFormat)
		{
			this.fileName = fileName;
			this.Text = "MICAPS3 - "+fileName;
			// The width of 880 is the 160-pixel palette plus the 720-pixel map bitmap.
			this.ClientSize = new Size(880,508);

			Panel screen = new Panel();
			screen.Dock = DockStyle.Fill;
			screen.MouseDown += new MouseEventHandler(this.ScreenMouseDown);
			screen.MouseMove += new MouseEventHandler(this.ScreenMouseMove);
			FlowLayoutPanel palette = new FlowLayoutPanel();
			palette.Dock = DockStyle.Left;
			palette.Width = 160;
			ToolStripMenuItem save = new ToolStripMenuItem("保存(&S)",null,new EventHandler(this.SaveClick));
			save.ShortcutKeys = Keys.Control|Keys.S;
			MenuStrip menu = new MenuStrip();
			menu.Items.Add(new ToolStripMenuItem("文件(&F)",null,save));
			// The Fill panel is added first so the palette and menu, added after it, claim their
			// edges before it fills the rest.
			this.Controls.Add(screen);
			this.Controls.Add(palette);
			this.Controls.Add(menu);

			// 地图：经度70~140，纬度10~55
			map = new C_Map(screen,720,480,new RectangleF(70,10,70,45));
			// All lines are drawn through this long-lived Graphics into the memory bitmap, and the
			// map's paint handler copies that bitmap to the panel.
			memGraphics = Graphics.FromImage(map.memBitmap);
			memGraphics.Clear(Color.White);

			// 模块注册的符号按钮放进调色板，按下由模块自己的处理函数记录
			ArrayList buttons = new ArrayList();
			// Only the buttons are used here; the list of names is discarded.
			testFormat.RegisterSymbol(buttons,new ArrayList());
			ToolTip tip = new ToolTip();
			foreach(SymbolButton button in buttons)
			{
				button.Size = new Size(24,24);
				tip.SetToolTip(button,button.ID);
				palette.Controls.Add(button);
			}
		}

		private PointF LonLat(MouseEventArgs e)
		{
			float lon,lat;
			// Removing the margins turns panel pixels into view pixels before the inverse
			// projection. With zero shifts, x=360 gives 70+360*70/720=105°E, and y=240 gives
			// 55-240*45/480=32.5°N.
			map.YTScr(e.X-map.ScrLeftBlank,e.Y-map.ScrTopBlank,out lon,out lat);
			return new PointF(lon,lat);
		}

		// 左键加一个点，右键以两个以上的点结束一条线
		private void ScreenMouseDown(object sender,MouseEventArgs e)
		{
			// A right click with fewer than two points, or any other button, does nothing and
			// keeps the pending points.
			if(e.Button==MouseButtons.Left)
				points.Add(LonLat(e));
			else if(e.Button==MouseButtons.Right && points.Count>=2)
			{
				C_LineSymbol line = new C_LineSymbol();
				// The line's data holds a PointF array, so the pending list is converted here.
				line.data = points.ToArray(typeof(PointF));
				line.map = map;
				line.Draw(memGraphics,true);
				// The line was drawn only into memory, and the panel shows it once it is
				// refreshed.
				map.Show();
				lines.Add(line);
				// Clearing is done only after the array copy is stored, so the next line starts
				// with no points.
				points.Clear();
			}
		}

		private void ScreenMouseMove(object sender,MouseEventArgs e)
		{
			// Each stored line gets both the geographic position and the raw panel pixel of the
			// pointer.
			PointF p = LonLat(e);
			foreach(C_LineSymbol line in lines)
				line.Selected(memGraphics,p.X,p.Y,e.X,e.Y);
		}

		private void SaveClick(object sender,EventArgs e)
		{
			// Any existing file is overwritten with the header and every line drawn in this
			// session.
			using(StreamWriter sw = new StreamWriter(fileName))
			{
				sw.WriteLine("diamond 14 {0:yyyy年MM月dd日}",DateTime.Now);
				foreach(C_LineSymbol line in lines)
					line.SaveMicaps14(sw);
			}
		}

		// 参数为Micaps14文件；已有时先打印模块对它的识别结果
		[STAThread]
		static void Main(string[] args)
		{
			string fileName = args.Length>0 ? args[0] : "micaps14.txt";
			InteractiveTestFormat testFormat = new InteractiveTestFormat();
			if(File.Exists(fileName))
			{
				string header;
				using(StreamReader sr = new StreamReader(fileName))
					header = sr.ReadLine();
				Console.WriteLine("TestFormatByFileName: "+testFormat.TestFormatByFileName(fileName));
				// An empty file gives a null first line, which is passed on as an empty header.
				Console.WriteLine("TestFormatByHeader: "+testFormat.TestFormatByHeader(header==null ? "" : header));
			}
			Application.Run(new ExampleForm(fileName,testFormat));
		}
	}
}
