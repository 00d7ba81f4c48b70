/*
 * Checks line drawing, pointer highlighting and Micaps14 saving by rendering onto a small map
 * bitmap and counting pixels of given colours in rectangles placed around a known horizontal line.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace renvofen.micaps3
{
	public class C_LineSymbolTests
	{
		// 地图：经度100~140，纬度20~40，每度10像素；线沿纬度30（y=100）从x=50到x=350，x=240以后没有锋的符号
		static readonly PointF[] threePoints = { new PointF(105,30),new PointF(120,30),new PointF(135,30) };

		static C_LineSymbol NewLine(string kind,PointF[] points)
		{
			// The kind of line comes from the global current symbol, so it must be set before the
			// line is used. The City case in the highlight test relies on it being read again when
			// Selected runs.
			GlobalRes.currentSubID = "RENVOFEN_MICAPS3_INTERACTIVE_"+kind;
			C_LineSymbol line = new C_LineSymbol();
			// Each line gets a fresh 400x200 bitmap, so pixel counts never see drawing from an
			// earlier test. The panel is never shown.
			line.map = new C_Map(new Panel(),400,200,new RectangleF(100,20,40,20));
			line.data = points;
			return line;
		}

		static Bitmap Draw(C_LineSymbol line)
		{
			using(Graphics g = Graphics.FromImage(line.map.memBitmap))
				line.Draw(g,true);
			return line.map.memBitmap;
		}

		// 区域内该颜色的像素数
		static int Count(Bitmap bitmap,Color color,Rectangle area)
		{
			int n=0;
			for(int x=area.Left;x<area.Right;x++)
				for(int y=area.Top;y<area.Bottom;y++)
					if(bitmap.GetPixel(x,y).ToArgb()==color.ToArgb())
						n++;
			return n;
		}

		/// <summary>
		/// y from 97 to 103 hugs the line at y=100, and x from 240 to 339 skips the front symbols,
		/// so only the line's own stroke is counted.
		/// </summary>
		static readonly Rectangle alongLine = new Rectangle(240,97,100,7);
		static readonly Rectangle aboveLine = new Rectangle(0,80,352,15);
		static readonly Rectangle belowLine = new Rectangle(0,106,352,15);
		/// <summary>
		/// This region starts just past the end point at x=350, where only the 35℃ line puts its
		/// label.
		/// </summary>
		static readonly Rectangle pastEnd = new Rectangle(353,95,47,30);
		static readonly Rectangle whole = new Rectangle(0,0,400,200);

		[Theory]
		[InlineData("CaoXian","Brown",false)]
		[InlineData("WenDu","Red",false)]
		[InlineData("NuanFeng","Red",true)]
		[InlineData("LengFeng","Blue",true)]
		[InlineData("JingZhiFeng","Blue,Red",true)]
		[InlineData("GuQiuFeng","Purple",true)]
		public void DrawsEachKindInItsColours(string kind,string colours,bool front)
		{
			Bitmap bitmap = Draw(NewLine(kind,threePoints));

			foreach(string name in colours.Split(','))
			{
				Color color = Color.FromName(name);
				Assert.True(Count(bitmap,color,alongLine)>0,name+" along the line");
				// 锋的符号画在线旁
				Assert.Equal(front,Count(bitmap,color,aboveLine)+Count(bitmap,color,belowLine)>0);
				// 35℃线在末端标注
				Assert.Equal(kind=="WenDu",Count(bitmap,color,pastEnd)>0);
			}
		}

		[Fact]
		public void DrawsNothingForATwoPointFrontOrAKindThatIsNoLine()
		{
			Bitmap bitmap = Draw(NewLine("LengFeng",new PointF[]{ new PointF(105,30),new PointF(135,30) }));
			// A new bitmap is fully transparent, which matches Color.Empty's ARGB value, so every
			// pixel matching means nothing was drawn.
			Assert.Equal(whole.Width*whole.Height,Count(bitmap,Color.Empty,whole));

			bitmap = Draw(NewLine("City",threePoints));
			Assert.Equal(whole.Width*whole.Height,Count(bitmap,Color.Empty,whole));
		}

		[Fact]
		public void HighlightsTheLineUnderThePointer()
		{
			C_LineSymbol line = NewLine("LengFeng",threePoints);
			C_Map map = line.map;
			// A screen pixel is the memory pixel minus the shift plus the margin. The line point
			// (250,100) becomes (230,110).
			map.ShiftX = 30; map.ShiftY = 10;
			map.ScrLeftBlank = 10; map.ScrTopBlank = 20;
			using(Graphics canvas = Graphics.FromImage(map.memBitmap))
			{
				// 线上(250,100)在屏幕上的位置：减去视图起点，加上边距
				Assert.True(line.Selected(canvas,125,30,250-30+10,100-10+20));
				Assert.True(Count(map.memBitmap,Color.Green,alongLine)>0);

				// At 22°N the pointer lies 80 pixels below the line, at memory y=180.
				Assert.False(line.Selected(canvas,125,22,250-30+10,180-10+20));
				Assert.Equal(0,Count(map.memBitmap,Color.Green,whole));
				// Moving off the line removes all green and redraws the line in its own blue.
				Assert.True(Count(map.memBitmap,Color.Blue,alongLine)>0);

				GlobalRes.currentSubID = "RENVOFEN_MICAPS3_INTERACTIVE_City";
				Assert.False(line.Selected(canvas,125,30,250-30+10,100-10+20));
			}
		}

		[Fact]
		public void SavesTheLineInMicaps14Form()
		{
			C_LineSymbol line = NewLine("CaoXian",threePoints);
			MemoryStream stream = new MemoryStream();
			// StreamWriter on a stream writes UTF-8 without a byte-order mark, so decoding with
			// Encoding.UTF8 matches exactly. Flush is needed because the writer is never disposed.
			StreamWriter sw = new StreamWriter(stream);
			line.SaveMicaps14(sw);
			sw.Flush();
			// After a header line, each control point is written as longitude, latitude and 0.
			// Newlines are mapped to the writer's own so the check does not depend on the
			// platform.
			Assert.Equal("由线条符号写入此行\n105 30 0\n120 30 0\n135 30 0\n".Replace("\n",sw.NewLine),Encoding.UTF8.GetString(stream.ToArray()));
		}
	}
}
