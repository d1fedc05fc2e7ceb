/*
 * Runs the editor form as the main window, on an STA thread as Windows Forms needs.
 */
using System;
using System.Windows.Forms;

namespace xnaTileMapEditor
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new TileMapEditor());
		}
	}
}
