/*
 * Holds a tileset's texture name, tile size and each tile's source rectangle.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace xnaTileMapEditor
{
	class TileSet
	{
		public string textureName;
		public int tileWidth;
		public int tileHeight;
		public List<Rectangle> tiles;
	}
}
