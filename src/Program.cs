using System;
using System.Windows.Forms;

namespace FullScrCalc
{
	static class Program
	{
		/// <summary>
		/// アプリケーションのメイン エントリ ポイントです。
		/// </summary>
		[MTAThread]
		static void Main()
		{
			// Blocks until MainWndPort closes, which ends the program.
			Application.Run(new MainWndPort());
		}
	}
}
