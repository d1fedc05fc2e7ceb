/*
 * Holds one map layer as a grid of tile indices, indexed [x, y].
 */
namespace xnaTileMapEditor.TileEngine
{
	class TileMapLayer
	{
		public int[,] tiles;

		public TileMapLayer(string name, int width, int height)
		{
			tiles = new int[width, height];
		}

		public void SetTile(int x, int y, int index)
		{
			tiles[x, y] = index;
		}
	}
}
