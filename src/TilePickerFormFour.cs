/*
 * Builds the tile picker window: the current tile, a number box for its index and the whole
 * tileset, all in one scrolling flow panel. Changing the number cuts that tile out of the editor's
 * tileset bitmap through FillPictureBox. Closing the window only hides it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace xnaTileMapEditor
{
	class TilePickerFormFour : Form
	{
		public PictureBox pbCurrentTile = new PictureBox();
		public NumericUpDown nudCurrentTile = new NumericUpDown();
		public PictureBox pbTileSet = new PictureBox();

		public TilePickerFormFour(TileMapEditor tileMapEditor)
		{
			Text = "Tiles";
			// AutoSize sizes each picture box to its image, so the panel's scroll bars reach
			// across a large tileset.
			pbCurrentTile.SizeMode = PictureBoxSizeMode.AutoSize;
			pbTileSet.SizeMode = PictureBoxSizeMode.AutoSize;

			FlowLayoutPanel panel = new FlowLayoutPanel();
			panel.Dock = DockStyle.Fill;
			panel.AutoScroll = true;
			panel.Controls.AddRange(new Control[] { pbCurrentTile, nudCurrentTile, pbTileSet });
			Controls.Add(panel);
			ClientSize = new Size(400, 300);

			// The decimal Value is cast to an index into tileSet.tiles. The handler runs only when
			// the value changes.
			nudCurrentTile.ValueChanged += delegate
			{
				new FillPictureBox((int)nudCurrentTile.Value, tileMapEditor, this, tileMapEditor.tileSet);
			};
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// Hidden, not disposed, so the editor can show it again.
			e.Cancel = true;
			Hide();
		}
	}
}
