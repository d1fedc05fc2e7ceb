using System;
using System.Collections.Generic;
using System.Xml;

namespace xnaTileMapEditor.TileEngine
{
	class TileMap
	{
		public int MapWidth;
		public int MapHeight;
		public List<TileMapLayer> layers = new List<TileMapLayer>();
		public List<string> layerNames = new List<string>();

		/// <summary>
		/// Reads a .tmap: each Layer element's text is its tile indices row by row. A file that
		/// is not such a map, or a layer with too few cells, throws.
		/// </summary>
		public TileMap(string fileName)
		{
			XmlDocument input = new XmlDocument();
			input.Load(fileName);
			MapWidth = int.Parse(input.DocumentElement.Attributes["MapWidth"].Value);
			MapHeight = int.Parse(input.DocumentElement.Attributes["MapHeight"].Value);

			foreach (XmlNode node in input.DocumentElement.SelectNodes("Layer"))
			{
				string name = node.Attributes["Name"].Value;
				string[] cells = node.InnerText.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);

				TileMapLayer layer = new TileMapLayer(name, MapWidth, MapHeight);
				for (int y = 0; y < MapHeight; y++)
				{
					for (int x = 0; x < MapWidth; x++)
					{
						layer.SetTile(x, y, int.Parse(cells[y * MapWidth + x]));
					}
				}
				layers.Add(layer);
				layerNames.Add(name);
			}
		}
	}
}
