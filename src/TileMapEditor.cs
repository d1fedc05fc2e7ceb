/*
 * Builds the main editor window as a top-down column of a layer label and the Open, Tiles, Layers,
 * Draw, Erase and Exit controls. The tile picker and layer windows are created once here and kept,
 * so Tiles and Layers only show them again. Open hands the map, this form, both windows, the layer
 * list and the tileset to TileMapOpen, which the tests drive with a .tset and then a .tmap.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Xna.Framework.Graphics;
using xnaTileMapEditor.TileEngine;

namespace xnaTileMapEditor
{
	class TileMapEditor : Form
	{
		public Label lblLayer = new Label();
		public TileMap tileMap;
		public XmlDocument input;
		public Texture2D texture;
		public Image tilesetBitmap;
		public GraphicsDevice GraphicsDevice = new GraphicsDevice();
		public TileMapLayer currentLayer;
		public Button btnOpen = new Button();
		public Button btnTiles = new Button();
		public Button btnLayers = new Button();
		public RadioButton rbDraw = new RadioButton();
		public RadioButton rbErase = new RadioButton();
		public Button btnExit = new Button();
		public TilePickerFormFour tilePickerFormFour;
		public LayerInfo layerInfo;
		public Layer layers = new Layer();
		public TileSet tileSet = new TileSet();
		public Tools tools = new Tools();

		public TileMapEditor()
		{
			Text = "Tile Map Editor";
			// Both windows get this form so that their handlers can read its tileset bitmap,
			// tileset and layers later.
			tilePickerFormFour = new TilePickerFormFour(this);
			layerInfo = new LayerInfo(this);

			lblLayer.Text = "Layer: ";
			btnOpen.Text = "Open";
			btnTiles.Text = "Tiles";
			btnLayers.Text = "Layers";
			rbDraw.Text = "Draw";
			rbErase.Text = "Erase";
			btnExit.Text = "Exit";
			// Enabled once a tileset (Tiles) or a map (the rest) is open.
			btnTiles.Enabled = btnLayers.Enabled = rbDraw.Enabled = rbErase.Enabled = false;

			FlowLayoutPanel panel = new FlowLayoutPanel();
			panel.Dock = DockStyle.Fill;
			panel.FlowDirection = FlowDirection.TopDown;
			panel.Controls.AddRange(new Control[] { lblLayer, btnOpen, btnTiles, btnLayers,
				rbDraw, rbErase, btnExit });
			Controls.Add(panel);
			ClientSize = new Size(200, 240);

			btnOpen.Click += delegate
			{
				new TileMapOpen(tileMap, this, tilePickerFormFour, layerInfo, layers, tileSet);
			};
			btnTiles.Click += delegate { tilePickerFormFour.Show(); };
			btnLayers.Click += delegate { layerInfo.Show(); };
			// Both radio buttons share one handler. Checking one unchecks the other in the same
			// panel, and each change copies both states into tools.
			rbDraw.CheckedChanged += ToolChanged;
			rbErase.CheckedChanged += ToolChanged;
			btnExit.Click += delegate { new Exit(this); };
		}

		void ToolChanged(object sender, EventArgs e)
		{
			tools.rbDraw = rbDraw.Checked;
			tools.rbErase = rbErase.Checked;
		}
	}
}
