// Stand-in for the MICAPS3 host program's type IInteractiveRegister.
using System;
using System.Collections;

namespace renvofen.micaps3
{
	/// <summary>
	/// 交互模块向主程序注册符号按钮
	/// </summary>
	public interface IInteractiveRegister
	{
		void RegisterSymbol(ArrayList addSymbolButtons,ArrayList addResisterNames);
	}
}
