/*
 * Checks how the module recognises Micaps14 data by header, XML flag and file name, and that
 * registering fills parallel lists of palette buttons and names whose click selects the symbol
 * globally.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// GlobalRes是静态的：各测试依次运行
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace renvofen.micaps3
{
	public class InteractiveTestFormatTests
	{
		[Fact]
		public void RecognisesDiamond14Files()
		{
			InteractiveTestFormat testFormat = new InteractiveTestFormat();
			Assert.Equal("yes",testFormat.TestFormatByHeader("diamond 14 2026年12月10日"));
			// Case and extra whitespace are ignored; only "diamond" followed by "14" counts.
			Assert.Equal("yes",testFormat.TestFormatByHeader("  DIAMOND  14"));
			Assert.Equal("no",testFormat.TestFormatByHeader("diamond 4 2026年12月10日"));
			Assert.Equal("no",testFormat.TestFormatByHeader("diamond"));
			// Only this flag is accepted; the module's registered name is rejected.
			Assert.Equal("yes",testFormat.TestFormatByXmlFlag("RENVOFEN_MICAPS_INTERACTIVE"));
			Assert.Equal("no",testFormat.TestFormatByXmlFlag("RENVOFEN_MICAPS3_INTERACTIVE"));
			// File names alone are never accepted.
			Assert.Equal("no",testFormat.TestFormatByFileName("micaps14.txt"));
		}

		[Fact]
		public void RegistersTheModulesSymbolButtons()
		{
			ArrayList buttons = new ArrayList();
			ArrayList names = new ArrayList();
			new InteractiveTestFormat().RegisterSymbol(buttons,names);

			Assert.Equal(57,buttons.Count);
			Assert.Equal(57,names.Count);
			for(int i=0;i<buttons.Count;i++)
			{
				SymbolButton button = (SymbolButton)buttons[i];
				// Buttons and names line up by index.
				Assert.Equal(names[i],button.ID);
				Assert.NotNull(button.image0);
				Assert.Equal("RENVOFEN_MICAPS3_INTERACTIVE",button.registerModualName);
			}
		}

		[Fact]
		public void ClickingAButtonPicksItsSymbol()
		{
			ArrayList buttons = new ArrayList();
			new InteractiveTestFormat().RegisterSymbol(buttons,new ArrayList());
			// Both globals are cleared so the asserts show that the click itself set them.
			GlobalRes.currentSubID = null;
			GlobalRes.currentSymbolModual = null;

			// 按钮的Click事件
			typeof(Control).GetMethod("OnClick",BindingFlags.Instance|BindingFlags.NonPublic).Invoke(buttons[54],new object[]{EventArgs.Empty});

			// Index 54 is the cold-front button in the module's registration order.
			Assert.Equal("RENVOFEN_MICAPS3_INTERACTIVE_LengFeng",GlobalRes.currentSubID);
			Assert.Equal("RENVOFEN_MICAPS3_INTERACTIVE",GlobalRes.currentSymbolModual);
		}
	}
}
