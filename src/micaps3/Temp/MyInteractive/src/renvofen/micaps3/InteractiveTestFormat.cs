/*
 * Recognises this interactive module's data and registers its 57 symbol buttons. The
 * `TestFormatBy*` methods answer "yes" or "no": a file name never matches, an XML flag must equal
 * the module name exactly, and a header needs at least three tokens with a first token other than
 * "0", a second of DIAMOND and a third of 14. `RegisterSymbol` pairs each internal ID with a
 * bitmap, loads the image from the deploy folder and appends a configured button and its ID to the
 * caller's lists. Clicking any button stores its ID in `GlobalRes.currentSubID`, the value line
 * symbols switch on when drawing and hit-testing.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;

namespace renvofen.micaps3
{
	public class InteractiveTestFormat:TestFormatClass,IInteractiveRegister
	{
		/// <summary>
		/// Sizes `registerNames`, both local arrays and the registration loop, so a new symbol
		/// needs an entry at the same index in the ID list and the file-name list.
		/// </summary>
		static private int totalSymbols = 57;
		/// <summary>
		/// Filled only by `RegisterSymbol`; entries stay null until it runs.
		/// </summary>
		string[] registerNames ;

		public InteractiveTestFormat()
		{
			// Bitmaps are loaded from the "images" folder below this path.
			deployPath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase+"/modual/interctive" ;
			this.registeredName = "RENVOFEN_MICAPS_INTERACTIVE"; 
			this.registerNames = new string[totalSymbols];
		}

		public override String TestFormatByFileName(String filename)
		{
			return "no";
		}

		public override String TestFormatByXmlFlag(string xmlFlag)
		{
			if( xmlFlag == "RENVOFEN_MICAPS_INTERACTIVE")
				return "yes";
			else
				return "no";
		}

		public override String TestFormatByHeader(String header)
		{
			String rt="no";
			// Tokens come from `GlobalRes.ToStringArray`. Example: tokens "1", " diamond", "14"
			// answer "yes", while "0", "DIAMOND", "14" answer "no".
			String[] tempString=GlobalRes.ToStringArray(header);

			if(tempString.Length<3)
			{
				return rt;
			}
			if(tempString[0]=="0"){
				return rt;
			}
			if(tempString[1].Trim().ToUpper() =="DIAMOND"&&tempString[2].Trim() == "14")
				rt="yes";

			return rt;
		}

		#region IInteractiveRegister 成员

		/// <summary>
		/// 这个模块支持的符号按钮注册
		/// </summary>
		/// <param name="addSymbolButtons"></param>
		/// <param name="addResisterNames"></param>
		public void RegisterSymbol(ArrayList addSymbolButtons,ArrayList addResisterNames)
		{
			SymbolButton[] symbolButtons = new SymbolButton[InteractiveTestFormat.totalSymbols] ;
			string[] fileNames = new string[InteractiveTestFormat.totalSymbols] ;

			
			// 根据场要素注册的得的，程序内部的注册名
			this.registerNames[ 0] = "RENVOFEN_MICAPS3_INTERACTIVE_WuFeng";
			// Index i here must match `fileNames[i]`. Indexes 50–55 are the sub IDs `C_LineSymbol`
			// draws and hit-tests.
			this.registerNames[ 1] = "RENVOFEN_MICAPS3_INTERACTIVE_3Feng";
			this.registerNames[ 2] = "RENVOFEN_MICAPS3_INTERACTIVE_4Feng";
			this.registerNames[ 3] = "RENVOFEN_MICAPS3_INTERACTIVE_5Feng";
			this.registerNames[ 4] = "RENVOFEN_MICAPS3_INTERACTIVE_6Feng";
			this.registerNames[ 5] = "RENVOFEN_MICAPS3_INTERACTIVE_7Feng";
			this.registerNames[ 6] = "RENVOFEN_MICAPS3_INTERACTIVE_8Feng";
			this.registerNames[ 7] = "RENVOFEN_MICAPS3_INTERACTIVE_9Feng";
			this.registerNames[ 8] = "RENVOFEN_MICAPS3_INTERACTIVE_10Feng";
			this.registerNames[ 9] = "RENVOFEN_MICAPS3_INTERACTIVE_1Feng";
			this.registerNames[10] = "RENVOFEN_MICAPS3_INTERACTIVE_12";
			this.registerNames[11] = "RENVOFEN_MICAPS3_INTERACTIVE_24";
			this.registerNames[12] = "RENVOFEN_MICAPS3_INTERACTIVE_Ang";
			this.registerNames[13] = "RENVOFEN_MICAPS3_INTERACTIVE_City";
			this.registerNames[14] = "RENVOFEN_MICAPS3_INTERACTIVE_CityInfo";
			this.registerNames[15] = "RENVOFEN_MICAPS3_INTERACTIVE_XiaoYu";
			this.registerNames[16] = "RENVOFEN_MICAPS3_INTERACTIVE_ZhongYu";
			this.registerNames[17] = "RENVOFEN_MICAPS3_INTERACTIVE_DaYu";
			this.registerNames[18] = "RENVOFEN_MICAPS3_INTERACTIVE_BaoYu";
			this.registerNames[19] = "RENVOFEN_MICAPS3_INTERACTIVE_DaBaoYu";
			this.registerNames[20] = "RENVOFEN_MICAPS3_INTERACTIVE_ZhenYu";
			this.registerNames[21] = "RENVOFEN_MICAPS3_INTERACTIVE_QingDongYu";
			this.registerNames[22] = "RENVOFEN_MICAPS3_INTERACTIVE_DongYu";
			this.registerNames[23] = "RENVOFEN_MICAPS3_INTERACTIVE_YuXue";
			this.registerNames[24] = "RENVOFEN_MICAPS3_INTERACTIVE_TeDaBaoYu";
			this.registerNames[25] = "RENVOFEN_MICAPS3_INTERACTIVE_XiaoXue";
			this.registerNames[26] = "RENVOFEN_MICAPS3_INTERACTIVE_ZhongXue";
			this.registerNames[27] = "RENVOFEN_MICAPS3_INTERACTIVE_DaXue";
			this.registerNames[28] = "RENVOFEN_MICAPS3_INTERACTIVE_BaoXue";
			this.registerNames[29] = "RENVOFEN_MICAPS3_INTERACTIVE_ZhengXue";
			this.registerNames[30] = "RENVOFEN_MICAPS3_INTERACTIVE_FuChen";
			this.registerNames[31] = "RENVOFEN_MICAPS3_INTERACTIVE_YangSha";
			this.registerNames[32] = "RENVOFEN_MICAPS3_INTERACTIVE_QiangShaBao";
			this.registerNames[33] = "RENVOFEN_MICAPS3_INTERACTIVE_ShaBao";
			this.registerNames[34] = "RENVOFEN_MICAPS3_INTERACTIVE_Point";
			this.registerNames[35] = "RENVOFEN_MICAPS3_INTERACTIVE_QingTian";
			this.registerNames[36] = "RENVOFEN_MICAPS3_INTERACTIVE_DuoYun";
			this.registerNames[37] = "RENVOFEN_MICAPS3_INTERACTIVE_YingTian";
			this.registerNames[38] = "RENVOFEN_MICAPS3_INTERACTIVE_QingWu";
			this.registerNames[39] = "RENVOFEN_MICAPS3_INTERACTIVE_Wu";
			this.registerNames[40] = "RENVOFEN_MICAPS3_INTERACTIVE_LeiBao";
			this.registerNames[41] = "RENVOFEN_MICAPS3_INTERACTIVE_BingBao";
			this.registerNames[42] = "RENVOFEN_MICAPS3_INTERACTIVE_ShuangDong";
			this.registerNames[43] = "RENVOFEN_MICAPS3_INTERACTIVE_XuanZhuangFeng";
			this.registerNames[44] = "RENVOFEN_MICAPS3_INTERACTIVE_TaiFeng";
			this.registerNames[45] = "RENVOFEN_MICAPS3_INTERACTIVE_Section_1";
			this.registerNames[46] = "RENVOFEN_MICAPS3_INTERACTIVE_Section_2";
			this.registerNames[47] = "RENVOFEN_MICAPS3_INTERACTIVE_Time";
			this.registerNames[48] = "RENVOFEN_MICAPS3_INTERACTIVE_Tlnp";
			this.registerNames[49] = "RENVOFEN_MICAPS3_INTERACTIVE_Title";
			this.registerNames[50] = "RENVOFEN_MICAPS3_INTERACTIVE_CaoXian";
			this.registerNames[51] = "RENVOFEN_MICAPS3_INTERACTIVE_NuanFeng";
			this.registerNames[52] = "RENVOFEN_MICAPS3_INTERACTIVE_GuQiuFeng";
			this.registerNames[53] = "RENVOFEN_MICAPS3_INTERACTIVE_JingZhiFeng";
			this.registerNames[54] = "RENVOFEN_MICAPS3_INTERACTIVE_LengFeng";
			this.registerNames[55] = "RENVOFEN_MICAPS3_INTERACTIVE_WenDu";
			this.registerNames[56] = "RENVOFEN_MICAPS3_INTERACTIVE_ZhuShi";


			// 根据场要素注册的得的文件名
			fileNames[ 0] = "P_WuFeng.bmp";
			// Indexes 51–54 use bitmaps named with a "t_" prefix rather than the ID's own name.
			fileNames[ 1] = "P_3Feng.bmp";
			fileNames[ 2] = "P_4Feng.bmp";
			fileNames[ 3] = "P_5Feng.bmp";
			fileNames[ 4] = "P_6Feng.bmp";
			fileNames[ 5] = "P_7Feng.bmp";
			fileNames[ 6] = "P_8Feng.bmp";
			fileNames[ 7] = "P_9Feng.bmp";
			fileNames[ 8] = "P_10Feng.bmp";
			fileNames[ 9] = "P_11Feng.bmp";
			fileNames[10] = "P_12.bmp";
			fileNames[11] = "P_24.bmp";
			fileNames[12] = "P_Ang.bmp";
			fileNames[13] = "P_City.bmp";
			fileNames[14] = "P_CityInfo.bmp";
			fileNames[15] = "P_XiaoYu.bmp";
			fileNames[16] = "P_ZhongYu.bmp";
			fileNames[17] = "P_DaYu.bmp";
			fileNames[18] = "P_BaoYu.bmp";
			fileNames[19] = "P_DaBaoYu.bmp";
			fileNames[20] = "P_ZhenYu.bmp";
			fileNames[21] = "P_QingDongYu.bmp";
			fileNames[22] = "P_DongYu.bmp";
			fileNames[23] = "P_YuXue.bmp";
			fileNames[24] = "P_TeDaBaoYu.bmp";
			fileNames[25] = "P_XiaoXue.bmp";
			fileNames[26] = "P_ZhongXue.bmp";
			fileNames[27] = "P_DaXue.bmp";
			fileNames[28] = "P_BaoXue.bmp";
			fileNames[29] = "P_ZhengXue.bmp";
			fileNames[30] = "P_FuChen.bmp";
			fileNames[31] = "P_YangSha.bmp";
			fileNames[32] = "P_QiangShaBao.bmp";
			fileNames[33] = "P_ShaBao.bmp";
			fileNames[34] = "P_Point.bmp";
			fileNames[35] = "P_QingTian.bmp";
			fileNames[36] = "P_DuoYun.bmp";
			fileNames[37] = "P_YingTian.bmp";
			fileNames[38] = "P_QingWu.bmp";
			fileNames[39] = "P_Wu.bmp";
			fileNames[40] = "P_LeiBao.bmp";
			fileNames[41] = "P_BingBao.bmp";
			fileNames[42] = "P_ShuangDong.bmp";
			fileNames[43] = "P_XuanZhuangFeng.bmp";
			fileNames[44] = "P_TaiFeng.bmp";
			fileNames[45] = "P_Section_1.bmp";
			fileNames[46] = "P_Section_2.bmp";
			fileNames[47] = "P_Time.bmp";
			fileNames[48] = "P_Tlnp.bmp";
			fileNames[49] = "P_Title.bmp";
			fileNames[50] = "P_CaoXian.bmp";
			fileNames[51] = "t_nf.bmp";
			fileNames[52] = "t_gqf.bmp";
			fileNames[53] = "t_jzf.bmp";
			fileNames[54] = "t_lf.bmp";
			fileNames[55] = "P_WenDu.bmp";
			fileNames[56] = "P_ZhuShi.bmp";

			for(int i=0; i<InteractiveTestFormat.totalSymbols; i++)
				{
				// 这个模块所支持的符号按钮一个一个插入
				string s = deployPath+"/images/"+fileNames[i] ;
				// A missing or unreadable file throws here, and the buttons added in earlier
				// passes stay in the caller's lists.
				Bitmap tBitmap = new Bitmap(s);
				// Pure white pixels become transparent.
				tBitmap.MakeTransparent(Color.FromArgb(255,255,255));
				symbolButtons[i] = new SymbolButton();
				symbolButtons[i].ID = this.registerNames[i] ;
				symbolButtons[i].image0 = tBitmap ;
				// The same module string that `SymbolButtonClick` stores in
				// `GlobalRes.currentSymbolModual`.
				symbolButtons[i].registerModualName = "RENVOFEN_MICAPS3_INTERACTIVE";
				symbolButtons[i].BackgroundImage = tBitmap;
				symbolButtons[i].BackgroundImageLayout = ImageLayout.Stretch;
				symbolButtons[i].SizeMode = PictureBoxSizeMode.Zoom;
				// Every button shares this handler; the sender's `ID` tells which symbol was
				// picked.
				symbolButtons[i].Click += new EventHandler(this.SymbolButtonClick);
				addSymbolButtons.Add(symbolButtons[i]);
				addResisterNames.Add(this.registerNames[i]);
			}
		}

		#endregion

		#region 本模块的界面事件处理函数

		/// <summary>
		/// 按钮的处理函数：获取这个按下的按钮ID
		/// 记录到GlobalRes.currentSubID中
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void SymbolButtonClick(object sender, EventArgs e)
		{
			// Only `SymbolButton` senders work: for any other sender, `as` yields null and reading
			// `ID` throws.
			SymbolButton button = sender as SymbolButton;
			// Line symbols read this global when drawing, so a click changes the style of every
			// line symbol drawn afterwards, not just new ones.
			GlobalRes.currentSubID = button.ID;
			GlobalRes.currentSymbolModual = "RENVOFEN_MICAPS3_INTERACTIVE";
		}
		#endregion
    
	}
}
