using System.Drawing;

namespace xnaTileMapEditor
{
	class FillPictureBox
	{
		/// <summary>
		/// Cuts the tile at index out of the tileset image and shows it as the current tile.
		/// </summary>
		public FillPictureBox(int index, TileMapEditor tileMapEditor,
			TilePickerFormFour tilePickerFormFour, TileSet tileSet)
		{
			Microsoft.Xna.Framework.Rectangle tile = tileSet.tiles[index];
			Bitmap tileset = (Bitmap)tileMapEditor.tilesetBitmap;
			tilePickerFormFour.pbCurrentTile.Image = tileset.Clone(
				new Rectangle(tile.X, tile.Y, tile.Width, tile.Height), tileset.PixelFormat);
		}
	}
}
