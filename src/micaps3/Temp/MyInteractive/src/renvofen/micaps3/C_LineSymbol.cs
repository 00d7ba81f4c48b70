/*
 * Holds an interactive polyline whose points in `data` are given as longitude and latitude, drawn
 * and hit-tested in a style chosen by the global `GlobalRes.currentSubID`. `Selected` converts
 * each segment to screen pixels and tests the mouse point against it. It flips `selected` and
 * redraws only when the hover state changes. `Draw` picks colours from `selected` and either
 * strokes plain segments or calls `DrawSymbolFC`. `DrawSymbolFC` converts the points into the
 * shared `bez_p`/`bez_i` pixel buffer and then walks the line's length, placing filled semicircles
 * and triangles through `find_pos`, `draw_fill_cir` and `draw_fill_triangle`, so it must fill that
 * buffer before any of those helpers or `DrawBaseLine` run.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;

namespace renvofen.micaps3
{
	/// <summary>
	/// 二维矢量线
	/// </summary>
	public class C_LineSymbol:C_InteractiveSymbol_Base
	{
		/// <summary>
		/// Hover state set by `Selected` and read by `Draw`, where it switches every style to
		/// green.
		/// </summary>
		private bool selected;
		/// <summary>
		/// Pixel coordinates of the points, rebuilt on each `DrawSymbolFC` call, with accepted
		/// points packed at the front.
		/// </summary>
		private PointF[] bez_p;
		/// <summary>
		/// Index of the last accepted point in `bez_p`; `find_pos` treats it as the end of the
		/// line.
		/// </summary>
		private int bez_i;

        public C_LineSymbol()
		{
			this.selected = false;
		}

		~C_LineSymbol()
		{
		}
		// 认为这是一条直线
		public override bool Selected(Graphics canvas,float lon,float lat,float x,float y)
		{
			// Returns true when (x, y) lies near any segment, testing segments in order and
			// stopping at the first hit.
			float xs1,ys1,xe1,ye1;

			// Only these six line styles are hit-tested; any other sub ID returns false and leaves
			// `selected` unchanged.
			switch(GlobalRes.currentSubID)
			{
				case "RENVOFEN_MICAPS3_INTERACTIVE_WenDu":
				case "RENVOFEN_MICAPS3_INTERACTIVE_NuanFeng":
				case "RENVOFEN_MICAPS3_INTERACTIVE_GuQiuFeng":
				case "RENVOFEN_MICAPS3_INTERACTIVE_JingZhiFeng":
				case "RENVOFEN_MICAPS3_INTERACTIVE_LengFeng":
				case "RENVOFEN_MICAPS3_INTERACTIVE_CaoXian":

					int shiftY, shiftX;
					PointF[] pData = (PointF[]) data;
					// 遍历这条线的控制点

					int n=0;
					for(int i=0;i<pData.Length-1;i++)
					{
						map.ScrTY(pData[i].X,pData[i].Y,out xs1,out ys1);
						map.ScrTY(pData[i+1].X,pData[i+1].Y,out xe1,out ye1);

						// Segment ends are shifted by the map's left and top blank margins before
						// they are compared with x and y.
						shiftX = map.ScrLeftBlank;
						shiftY = map.ScrTopBlank;

						xs1 += shiftX;
						ys1 += shiftY;
						xe1 += shiftX;
						ye1 += shiftY;

						// This is the perpendicular distance halved, so the limit of 5 means
						// within 10 pixels. Example: segment (0,0)-(100,0) and point (50,8) give
						// |0-800|/100/2 = 4, which is a hit.
						float	distTemp = (float) Math.Abs( ((x-xs1)*(ye1-ys1) - (y-ys1)*(xe1-xs1)) / Math.Sqrt( (xe1-xs1)*(xe1-xs1) + (ye1-ys1)*(ye1-ys1) )  /2 );

						// This is the projection of the point onto the segment direction, in
						// pixels. `inner` between 0 and `outer` means the foot of the
						// perpendicular falls strictly inside the segment, so points beyond either
						// end miss. A zero-length segment yields NaN here, and NaN fails every
						// comparison, so it counts as a miss.
						float   inner = ((x-xs1)*(xe1-xs1) + (y-ys1)*(ye1-ys1))/(float)Math.Sqrt( (xe1-xs1)*(xe1-xs1) + (ye1-ys1)*(ye1-ys1));
				
						float    outer =(float) Math.Sqrt( (xe1-xs1)*(xe1-xs1) + (ye1-ys1)*(ye1-ys1) );

						if(inner>0&&inner<outer&&distTemp < 5 )
						{
							// 出现超链接的动画
							if(!this.selected)
							{
								this.selected = true;
								this.Draw(canvas,true);
								map.Show();
							}
							return true;
						}
						else
						{
							n=n+1;
						}
					}
					// `n` counts missed segments; only when every segment missed is a hovered line
					// cleared and redrawn once.
					if(n==pData.Length-1)
					{
						if(this.selected)
						{
							this.selected = false;
							this.Draw(canvas,true);
							map.Show();
						}
					}
					break;
				default :
					break;
			}
			return false;
		}

		/// <summary>
		/// When `onMem` is false, `g` is offset by minus the map shift so memory-space coordinates
		/// from `MemTY` land on screen. The same matrix is then translated back at the end.
		/// </summary>
		public override void Draw(Graphics g,bool onMem)
		{
			float x1,y1,x2,y2;
			// 下式控制是否画在内存中，因为下面的大部分画法都加有比例尺，即用了MemTY函数
			Matrix  aG=new Matrix();
			if(!onMem)
			{
				aG.Translate(  (float)(-map.ShiftX), (float)(-map.ShiftY) );
				g.Transform = aG ;			
			}



			int i;

			// 下面循环是把串连绘制的两个控制点之间的线断开，以免下一轮绘制出现异常（不知道哪出了问题，可能是这些GDI+的类的问题）
			PointF[] pData =(PointF[])data ;
			int pPointCount = pData.Length ;
			Pen pPen0 = new Pen(new SolidBrush(Color.Red ));
			int w;			
			Color c;
			// Plain segments are drawn for CaoXian and WenDu. The other four styles pass type
			// codes 11, 18, 15 and 13 to `DrawSymbolFC`, with `w` as 1 when hovered and 0
			// otherwise.
			switch(GlobalRes.currentSubID)
			{
				case "RENVOFEN_MICAPS3_INTERACTIVE_CaoXian"	:
					pPen0.Width=2;
					if(this.selected)
						pPen0.Color =Color.Green ;
					else
						pPen0.Color =Color.Brown ; 
					for(i=0;i<pPointCount-1;i++)
					{
						map.MemTY(pData[i].X, pData[i].Y,out x1,out y1);
						map.MemTY(pData[i+1].X, pData[i+1].Y,out x2,out y2);	
						
						g.DrawLine(pPen0, x1, y1, x2, y2 );
					}
					break;
				case "RENVOFEN_MICAPS3_INTERACTIVE_WenDu"	:	
					pPen0.Width=2;
					if(this.selected)
					{
						pPen0.Color =Color.Green ;
						for(i=0;i<pPointCount-1;i++)
						{
							map.MemTY(pData[i].X, pData[i].Y,out x1,out y1);
							map.MemTY(pData[i+1].X, pData[i+1].Y,out x2,out y2);	
							
							g.DrawLine(pPen0, x1, y1, x2, y2 );
							// Index count-2 is the last segment, so the label is written at the
							// final point (x2, y2).
							if(i==pPointCount-2)
								g.DrawString("35℃",new Font("宋体",10),new SolidBrush(pPen0.Color),x2,y2);
						}
					}
					else
					{
						pPen0.Color =Color.Red ;
						for(i=0;i<pPointCount-1;i++)
						{
							map.MemTY(pData[i].X, pData[i].Y,out x1,out y1);
							map.MemTY(pData[i+1].X, pData[i+1].Y,out x2,out y2);	
							
							g.DrawLine(pPen0, x1, y1, x2, y2 );
							if(i==pPointCount-2)
								g.DrawString("35℃",new Font("宋体",10),new SolidBrush(pPen0.Color),x2,y2);
						}
					}
					break;
				case "RENVOFEN_MICAPS3_INTERACTIVE_NuanFeng"	:	
					pPen0.Width=2;
					if(this.selected)
					{
						c=Color.Green ;
						w=1;
					}
					else
					{
						c=Color.Red ;
						w=0;
					}
					// `w` becomes `DrawSymbolFC`'s flag; flag 0 makes types 15 and 18 use fixed
					// red or purple for their semicircles instead of the passed colour.
					DrawSymbolFC(g,11,pData,c,false,w);
					break;
				case "RENVOFEN_MICAPS3_INTERACTIVE_GuQiuFeng"	:	
					pPen0.Width=2;
					if(this.selected)
					{
						c=Color.Green ;
						w=1;
					}
					else
					{
						c=Color.Purple ;
						w=0;
					}
					DrawSymbolFC(g,18,pData,c,false,w);
					break;
				case "RENVOFEN_MICAPS3_INTERACTIVE_JingZhiFeng"	:
					pPen0.Width=2;
					if(this.selected)
					{
						c=Color.Green ;
						w=1;
					}
					else
					{
						c=Color.Blue ;
						w=0;
					}
					DrawSymbolFC(g,15,pData,c,false,w);
					break;
				case "RENVOFEN_MICAPS3_INTERACTIVE_LengFeng"	:
					pPen0.Width=2;
					if(this.selected)
					{
						c=Color.Green ;
						w=1;
					}
					else
					{
						c=Color.Blue ;
						w=0;
					}
					DrawSymbolFC(g,13,pData,c,false,w);
					break;
				default :
					break;
			}
			pPen0.Dispose();
			if(!onMem)
			{
				// Translating by +shift on the same matrix cancels the earlier −shift, leaving `g`
				// with no net translation.
				aG.Translate(  (float)map.ShiftX, (float)map.ShiftY );
				g.Transform = aG ;
			}
		}

		private double sqr(double x)
		{
			return (x*x);
		}

		private float distance(PointF p1, PointF p2)
		{
			// Euclidean distance, in pixels when applied to `bez_p`.
			return (float)Math.Sqrt( sqr(p1.X-p2.X)+sqr(p1.Y-p2.Y));
		}

		//目的：标出合适位置 不是方向
		private int find_pos(float inter_len, out PointF ptr1)
		{
			// Walks `bez_p`, adding segment lengths until the total reaches `inter_len`. It
			// returns the index of the segment start and interpolates the exact point. Example:
			// points (0,0),(10,0),(20,0) with `inter_len` 15 end with s_len=20 and i=1, then
			// 10−(20−15)=5 along angle 0, giving (15,0). Reaching `bez_i` first returns the last
			// point instead.
			int i;
			float s_len=0;

			i=0;
			ptr1 = new PointF();
			while(s_len<inter_len)
			{
				if(i==bez_i)
				{
					ptr1.X=bez_p[bez_i].X;
					ptr1.Y=bez_p[bez_i].Y;
					return(i);
				}
				s_len=distance(bez_p[i],bez_p[i+1])+s_len;
				i=i+1;
			} 
			i=i-1;
			s_len=distance(bez_p[i],bez_p[i+1])-(s_len-inter_len);
			double ang= Math.Atan2(bez_p[i].Y-bez_p[i+1].Y , bez_p[i+1].X-bez_p[i].X);

			ptr1.X = (float) (bez_p[i].X+s_len*Math.Cos(ang));
			ptr1.Y = (float) (bez_p[i].Y-s_len*Math.Sin(ang));

			return(i);
		}

		//角度
		private int find_dir(PointF pts1,PointF pts2)
		{
			// Codes where pts2 lies relative to the midpoint: 1–4 are the quadrants with screen Y
			// pointing down, 5 and 6 are straight down or up, and 7 and 8 are right or left.
			// Coincident points give 7.
			int flag=0;
			PointF cen_pt;
			cen_pt = new PointF();	
	
			cen_pt.X=(pts1.X+pts2.X)/2;
			cen_pt.Y=(pts1.Y+pts2.Y)/2;	
			pts2.X=pts2.X-cen_pt.X;
			pts2.Y=pts2.Y-cen_pt.Y;

			if(pts2.X>0 && pts2.Y>0)	flag=1;
			if(pts2.X<0 && pts2.Y>0)	flag=2;
			if(pts2.X<0 && pts2.Y<0)	flag=3;
			if(pts2.X>0 && pts2.Y<0)	flag=4;
			if(pts2.X==0 && pts2.Y>0)	flag=5;
			if(pts2.X==0 && pts2.Y<0)	flag=6;
			if(pts2.X>= 0 && pts2.Y==0)	flag=7;
			if(pts2.X<  0 && pts2.Y==0)	flag=8;
			return (flag);
		}

		/// <summary>
		/// Fills a near-semicircle on the chord bpt1–bpt2. The flat side runs through the `bez_p`
		/// vertices between indexes `pi` and `pj`, so it follows bends in the line.
		/// </summary>
		private void draw_fill_cir(Graphics pDC,PointF bpt1,PointF bpt2,int pi,int pj,Color cl) 
		{ 
			double ang;
			float r;
			float a,b;
			const double pi2=2*3.1415926;
			int i,n,j;
			float xx,yy;
			PointF[] pts = new PointF[100]; 
			r = distance(bpt1, bpt2);
			j = find_dir(bpt1,bpt2);

			// The asin gives 0..π/2, and the switch maps the `find_dir` code onto the full 0..2π
			// direction from bpt1 to bpt2. Example: a point straight above gives code 6 and 4.712.
			// Code 7 also sets 0 when r is 0 and the asin was NaN.
			ang=Math.Abs(Math.Asin((bpt2.Y-bpt1.Y)/r));
			switch (j)
			{
				case 2:ang=3.1415926-ang ; break;
				case 3:ang=3.1415926+ang ; break;
				case 4:ang=pi2-ang ; break;
				case 5:ang=1.5707963; break;
				case 6:ang=4.7123889 ; break;
				case 7:ang=0 ; break;
				case 8:ang=3.1415926 ; break;
			}

			Brush pb=new SolidBrush(cl) ; 

			pts[0].X=bpt1.X;
			pts[0].Y=bpt1.Y;
			n=1;

			// 画提示格点和最开始的画点之间的线
			if(pi<pj)
			{
				for(i=pi+1;i<=pj;i++)
				{
					pts[n].X=bez_p[i].X;
					pts[n].Y=bez_p[i].Y;
					n++;
				}
			}
			else
			{
				for(i=pi;i>pj;i--) 
				{
					pts[n].X=bez_p[i].X;
					pts[n].Y=bez_p[i].Y;
					n++;
				}
			}

			// 画提示格点和最后的画点之间的线
			pts[n].X=bpt2.X;
			pts[n].Y=bpt2.Y;
			n++;
                                                                                                                                                                                              
			xx=(bpt1.X+bpt2.X)/2;
			yy=(bpt1.Y+bpt2.Y)/2;

			// The 44 arc points start at ang+3.08 and step −0.07, sweeping 43×0.07 = 3.01 rad
			// around the midpoint at radius r/2, just short of a half circle.
			ang=ang+3.08;

			for(i=44;i>0;i--)
			{
				a=(float) Math.Sin(ang);
				b=(float) Math.Cos(ang);
				
				pts[n].X = xx - r / 2 * b;
				pts[n].Y = yy - r / 2 * a; 
                      
				n++;
				ang=ang-0.07;
			}          
			pts[n].X = pts[0].X;
			pts[n].Y = pts[0].Y;

			// Only the first `n` points are copied; `FillPolygon` closes the outline back to
			// `bpt1` on its own.
			PointF[] pts0=new PointF[n];
			for(i=0;i<n;i++) 
			{
				pts0[i]=pts[i];
			}

			pDC.FillPolygon(pb,pts0);
			pb.Dispose();
		}
		private void draw_fill_triangle(Graphics pDC,PointF bpt1,PointF bpt2,int pi,int pj,Color cl) 
		{ 
			// Builds the same chord-following base as `draw_fill_cir` but adds one apex: the chord
			// midpoint offset by r/2 perpendicular to the chord. Swapping `bpt1` and `bpt2` puts
			// the apex on the other side.
			double ang;
			float r,t;
			int n,i,j;
			float a,b;
			const double pi2=2*3.1415926;
			PointF[] pts = new PointF[40]; 

			r = distance(bpt1, bpt2);			//两点距离
			t=r/10;
			j=find_dir(bpt1,bpt2);

			ang=Math.Abs(Math.Asin((bpt2.Y-bpt1.Y)/r));

			switch (j)
			{
				case 2:ang=3.1415926-ang ; break;
				case 3:ang=3.1415926+ang ; break;
				case 4:ang=pi2-ang ; break;
				case 5:ang=1.5707963; break;
				case 6:ang=4.7123889 ; break;
				case 7:ang=0 ; break;
				case 8:ang=3.1415926 ; break;
			}


			Brush pb=new SolidBrush(cl) ; 

			pts[0].X=bpt1.X;
			pts[0].Y=bpt1.Y;
			n=1;

			if(pi<pj)
			{
				for(i=pi+1;i<=pj;i++)
				{
					pts[n].X=bez_p[i].X;
					pts[n].Y=bez_p[i].Y;
					n++;
				}
			}
			else
			{
				for(i=pi;i>pj;i--) 
				{
					pts[n].X=bez_p[i].X;
					pts[n].Y=bez_p[i].Y;
					n++;
				}
			}

			pts[n].X=bpt2.X;
			pts[n].Y=bpt2.Y;
			n++;
                                                                                                                                                                                              
			a=(float) Math.Sin(ang+1.5707);
			b=(float) Math.Cos(ang+1.5707);

			pts[n].X =(bpt1.X+ bpt2.X)/2- r / 2 * b;
			pts[n].Y =(bpt1.Y+ bpt2.Y)/2-r / 2 * a; 
			n++;

			pts[n].X = pts[0].X;
			pts[n].Y = pts[0].Y;

			PointF[] pts0=new PointF[n];
			for(i=0;i<n;i++) 
			{
				pts0[i]=pts[i];
			}

			pDC.FillPolygon(pb,pts0);
			pb.Dispose();
		}
		/// <summary>
		/// Places symbol pairs along the line: each symbol is `il[1]`=20 pixels of the line, and
		/// pairs are `il[0]`=95 apart. Example with ss=500: newi=3 and curLen=40, giving pairs over
		/// 40–80, 175–215, 310–350 and 445–485; the next step to 580 exceeds ss and stops. `Draw`
		/// passes only types 11, 13, 15 and 18, and always `bSel` false.
		/// </summary>
		private void DrawSymbolFC(Graphics pDC,int nType,PointF[] pdata,Color color,bool bSel,int flag)
		{
			int newi,oldi,i_s,i_e;
			PointF next_pos,start_pos,end_pos;
			PointF [] tmptxy = new PointF[4];
			float ss,curLen;
			float  [] il=new float[2];

			il[0]=95;
			il[1]=20;
			// Starts at the last index and drops by one for each point `MemTY` rejects, so it ends
			// at the last accepted point.
			bez_i=pdata.Length-1;
			Color tempColor;

			// Converts `data` itself; `Draw` passes that same array as `pdata`.
			PointF[] pData = (PointF[])data;
			int pPointCount = pData.Length;
			// 将data(以经纬度为单位)转换为以像素为单位存入bez_p
			bez_p = new PointF[pPointCount];
			float x1, y1;
			int a=0;
			for(int ii=0;ii<pPointCount;ii++)	{
				if(map.MemTY(pData[ii].X, pData[ii].Y,out x1,out y1)==true)
				{
					bez_p[a].X=x1; bez_p[a].Y=y1;
					a++;
				} else {
					bez_i--;
				}
			}

			// With fewer than three accepted points nothing is drawn, not even the base line.
			if(bez_i<2)	return;


			ss=0;
			for(i_s=0;i_s<bez_i;i_s++)
				ss=distance(bez_p[i_s],bez_p[i_s+1])+ss;
         
			if(bSel)//如果此线条被选中的话
			{
				DrawBaseLine(pDC,color,1);
				return;
			}
         
			int penWidth ;
			penWidth=2;

			newi= (int)(ss/140);
			curLen=(ss-newi*140)/2;
			// For short lines the start is pulled back so two symbols fit. Example: ss=50 gives
			// 25+40>50, so curLen becomes 10 because 50−40 is 10.
			if(curLen+2*il[1]>ss)
			{
				curLen=ss-2*il[1];
				if(curLen<0) curLen=10;
			}
         
			oldi=find_pos(curLen,out next_pos);
			end_pos=next_pos;
			curLen=curLen+il[1];

			i_s=find_pos(curLen,out next_pos);
			start_pos=next_pos;
         
			tmptxy[0]=end_pos;
			tmptxy[1]=start_pos;

			if(nType==10)DrawBaseLine(pDC,color,penWidth);

			i_e=0;
			while(curLen<ss)
			{
				if(nType !=12 && nType !=14)
				{
					curLen=curLen+il[1];
					if(curLen>ss) {break;}
					i_e=find_pos(curLen,out next_pos);
				}
				tmptxy[2]=next_pos;

				if(nType==10) FrontMovePoint(tmptxy,3); 

				switch (nType)
				{
					case 11:							//暖锋
						draw_fill_cir(pDC,end_pos,start_pos,oldi,i_s,color);					      
						end_pos=start_pos;
						start_pos=next_pos;
						draw_fill_cir(pDC,end_pos,start_pos,i_s,i_e,color);
						break;
					case 13:							//冷锋
						draw_fill_triangle(pDC,end_pos,start_pos,oldi,i_s,color);					      
						end_pos=start_pos;
						start_pos=next_pos;
						draw_fill_triangle(pDC,end_pos,start_pos,i_s,i_e,color);
						break;
					// The semicircle covers `end_pos`–`start_pos`, then a triangle is drawn from
					// `next_pos` back to `start_pos`; the reversed order puts its apex on the
					// opposite side of the line.
					case 15:							//静止锋
                                         
						// 这个状况是当作为可移动冷锋时，如果被选中时，当判断为静止锋时
						if(flag==0) 
							tempColor=Color.Red; 
						else
							tempColor=color;

						draw_fill_cir(pDC,end_pos,start_pos,oldi,i_s,tempColor);

						end_pos=next_pos;
						draw_fill_triangle(pDC,end_pos,start_pos,i_e,i_s,color);
						break;
					case 18:							//锢囚锋
						if(flag==0) 
							tempColor=Color.Purple ; 
						else
							tempColor=color;
						draw_fill_triangle(pDC,end_pos,start_pos,oldi,i_s,color);					      
						end_pos=start_pos;
						start_pos=next_pos;
						draw_fill_cir(pDC,end_pos,start_pos,i_s,i_e,tempColor);
						break;
					case 12:							//低压                  
						break;
					case 14:							//高压
						break;
				}
				curLen=curLen+il[0];
				if(curLen>ss){break;}
				oldi=find_pos(curLen,out next_pos);
				end_pos=next_pos;
				curLen=curLen+il[1];

				// The last symbol's end is clamped to the line's end so `find_pos` never runs past
				// it.
				if(curLen>ss) curLen=ss;
				i_s=find_pos(curLen,out next_pos);
				start_pos=next_pos;
			}

			// The base line is stroked after the symbols, over their flat edges; type 15 adds a
			// half-width red line on top.
			if(nType!=10)
			{
				DrawBaseLine(pDC,color,penWidth);
				// 这个状况是当作为可移动冷锋时，如果被选中时，当判断为静止锋时,绘制敏感状态的颜色
				if(nType==15) 
					DrawBaseLine(pDC,Color.Red,penWidth/2);
			}
		}

		private void FrontMovePoint(PointF[] ptxy,int num)
		{
			PointF s,e;
			float k,dx,wtemp;
			int i;
			int n=num;
			dx=5;
			// `k` is the slope perpendicular to the chord from the first to the last point. Each
			// point moves `dx`=5 pixels along it, and a nearly horizontal chord (|dy|<1) shifts
			// straight up or down instead. Example: chord (0,0)-(0,10) gives k=0 and moves each X
			// by +5.
			k = -(ptxy[n-1].X-ptxy[0].X)/(ptxy[n-1].Y-ptxy[0].Y);
			wtemp=(float)(dx/Math.Sqrt(1+k*k));
      
			s=ptxy[0];
			e=ptxy[n-1];

			for(i=0;i<n;i++)
			{
				if(Math.Abs(e.Y-s.Y)<1)
				{
					if(e.X>s.X) 
					{
						ptxy[i].X=ptxy[i].X ; ptxy[i].Y=ptxy[i].Y-dx;
					}
					else
					{
						ptxy[i].X=ptxy[i].X ; ptxy[i].Y=ptxy[i].Y+ dx;
					}
            
				}
				else
				{
					if(e.Y<s.Y)
					{
						ptxy[i].X=ptxy[i].X - wtemp; ptxy[i].Y= ptxy[i].Y - k * wtemp;
					}
					else
					{
						ptxy[i].X=ptxy[i].X  + wtemp;  ptxy[i].Y= ptxy[i].Y   + k * wtemp;
					}
				}
			}
		}

		// 此函数是用来动态画出两个控制点的线的函数
		public void DrawBaseLine(Graphics pDC,Color color,int penWidth)
		{
			// Strokes through every entry of `bez_p`, so it reflects the last `DrawSymbolFC`
			// conversion.
			Pen pPen = new Pen(color,penWidth);
			pDC.DrawLines(pPen,bez_p);

			pPen.Dispose();   
		}
		// 保存Micaps14格式
		// 先简单的将一个线条变成一行表示
		public override void SaveMicaps14(StreamWriter sw)
		{
			// Writes a fixed header line, then one line per point: X, Y and a constant 0.
			sw.WriteLine("由线条符号写入此行");

			PointF[] pData =(PointF[])data ;
			int pPointCount = pData.Length ;
			for(int ii=0;ii<pPointCount;ii++)
			{
				sw.WriteLine("{0} {1} {2}",pData[ii].X,pData[ii].Y,0);
			}

		}
		public override void MoveTo()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public override void SaveXml(StreamWriter sw)
		{
			throw new Exception("The method or operation is not implemented.");
		}
		
	}
}
