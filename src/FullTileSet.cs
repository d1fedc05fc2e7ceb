/*
 * Shows the whole tileset image in the tile picker's large picture box.
 */
namespace xnaTileMapEditor
{
	class FullTileSet
	{
		public FullTileSet(TileMapEditor tileMapEditor, TilePickerFormFour tilePickerFormFour)
		{
			tilePickerFormFour.pbTileSet.Image = tileMapEditor.tilesetBitmap;
		}
	}
}
