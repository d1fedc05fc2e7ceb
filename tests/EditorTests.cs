/*
 * Tests the editor by driving its forms directly. Each test writes a tileset image and .tset and
 * .tmap files into a random temp folder and answers the Open dialogs from a timer. It then checks
 * the controls, the loaded tileset and map layers, layer selection, the tools and Exit.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using xnaTileMapEditor.TileEngine;
using Xunit;

namespace xnaTileMapEditor.Tests
{
	public class EditorTests
	{
		static readonly Color[] tileColors = { Color.Red, Color.Lime, Color.Blue };
		/// <summary>
		/// xUnit makes a new instance for each test, so each test gets its own folder.
		/// </summary>
		readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

		string Write(string name, string text)
		{
			// CreateDirectory does nothing if the folder already exists, so every Write call can
			// make it.
			Directory.CreateDirectory(folder);
			string path = Path.Combine(folder, name);
			File.WriteAllText(path, text);
			return path;
		}

		// Fills the focused box of each dialog that Open shows with the next answer, and accepts it.
		static void OpenAnswering(TileMapEditor editor, params string[] answers)
		{
			int next = 0;
			// This Windows Forms timer ticks only while a message loop runs, such as that of a
			// modal dialog opened during the click below.
			using (Timer timer = new Timer { Interval = 300 })
			{
				timer.Tick += delegate
				{
					// The newest open form is taken as the dialog. While that form is the editor
					// itself, or all answers are used up, the tick does nothing.
					Form dialog = Application.OpenForms[Application.OpenForms.Count - 1];
					if (dialog is TileMapEditor || next == answers.Length) return;
					// The focused box gets the answer and AcceptButton closes the dialog. Then
					// next moves on, so the first dialog gets the .tset path and the second gets
					// the .tmap path.
					dialog.ActiveControl.Text = answers[next++];
					dialog.AcceptButton.PerformClick();
				};
				timer.Start();
				// It is shown first because PerformClick does nothing on a button whose form is
				// hidden.
				editor.Show();
				editor.btnOpen.PerformClick();
			}
		}

		// A 6x2 image of three 2x2 tiles, each of its own colour, its .tset and a two-layer .tmap, opened.
		TileMapEditor OpenTileSetAndMap()
		{
			string tset = Write("set.tset", "<TileSet><TextureElement TextureName=\"tiles\"/>" +
				"<TilesetDefinitions TileWidth=\"2\" TileHeight=\"2\"/><TilesetRectangles>" +
				"<Rectangle X=\"0\" Y=\"0\" Width=\"2\" Height=\"2\"/><Rectangle X=\"2\" Y=\"0\" Width=\"2\" Height=\"2\"/>" +
				"<Rectangle X=\"4\" Y=\"0\" Width=\"2\" Height=\"2\"/></TilesetRectangles></TileSet>");
			using (Bitmap image = new Bitmap(6, 2))
			{
				// Pixel column x takes colour x / 2, so columns 0-1 are red, 2-3 lime and 4-5
				// blue, matching the rectangles at X 0, 2 and 4.
				for (int x = 0; x < 6; x++)
					for (int y = 0; y < 2; y++)
						image.SetPixel(x, y, tileColors[x / 2]);
				// The file is named after the TextureName "tiles" in the .tset.
				image.Save(Path.Combine(folder, "tiles.png"), ImageFormat.Png);
			}
			// First reads "0 1 2 / 2 1 0" row by row, since spaces and the newline split alike. In
			// Second, cell 5 (x 2, y 1) is 1 and the other cells are -1.
			string tmap = Write("map.tmap", "<TileMap MapWidth=\"3\" MapHeight=\"2\">" +
				"<Layer Name=\"First\">0 1 2\n2 1 0</Layer><Layer Name=\"Second\">-1 -1 -1 -1 -1 1</Layer></TileMap>");
			TileMapEditor editor = new TileMapEditor();
			OpenAnswering(editor, tset, tmap);
			return editor;
		}

		static int ShownTile(TileMapEditor editor)
		{
			// Pixel (1, 1) lies inside the 2x2 tile. Its colour's index in tileColors is the tile
			// index, or -1 if none matches. ToArgb is compared because Color equality also
			// compares known-colour names.
			Color shown = ((Bitmap)editor.tilePickerFormFour.pbCurrentTile.Image).GetPixel(1, 1);
			return Array.FindIndex(tileColors, c => c.ToArgb() == shown.ToArgb());
		}

		[Fact]
		public void StartShowsTheControlsWithTheMapOnesDisabled()
		{
			using (TileMapEditor editor = new TileMapEditor())
			{
				Assert.Equal("Layer: ", editor.lblLayer.Text);
				Assert.True(editor.btnOpen.Enabled && editor.btnExit.Enabled);
				Assert.False(editor.btnTiles.Enabled || editor.btnLayers.Enabled || editor.rbDraw.Enabled);
			}
		}

		[Fact]
		public void OpenReadsTheTileSetAndTheMap()
		{
			TileMapEditor editor = OpenTileSetAndMap();
			Assert.Equal(3, editor.tileSet.tiles.Count);
			Assert.Equal(2, editor.tileSet.tileHeight);
			// Three tiles give a last index of 2.
			Assert.Equal(2, editor.tilePickerFormFour.nudCurrentTile.Maximum);
			Assert.Same(editor.tilesetBitmap, editor.tilePickerFormFour.pbTileSet.Image);
			Assert.Equal(0, ShownTile(editor));
			Assert.True(editor.btnTiles.Enabled && editor.btnLayers.Enabled);

			TileMap map = editor.tileMap;
			Assert.Equal(new[] { "First", "Second" }, editor.layerInfo.lbLayers.Items.Cast<string>());
			Assert.Equal("Layer: First", editor.lblLayer.Text);
			// Dimension 0 is x, so it holds the map width of 3.
			Assert.Equal(3, map.layers[0].tiles.GetLength(0));
			// Row y 0 of First is "0 1 2", so x 2 holds 2.
			Assert.Equal(2, map.layers[0].tiles[2, 0]);
			// Cell y 1 × 3 + x 2 = 5 of Second is 1.
			Assert.Equal(1, map.layers[1].tiles[2, 1]);
		}

		[Fact]
		public void AnUnreadableTileSetOrMapIsAnError()
		{
			TileMapEditor editor = new TileMapEditor();
			// bad.tset is cut-off XML. The empty second answer is there in case a further dialog
			// appears.
			OpenAnswering(editor, Write("bad.tset", "<TileSet>"), "");
			Assert.Null(editor.tileMap);
			Assert.Empty(editor.layerInfo.lbLayers.Items);

			Assert.ThrowsAny<Exception>(() => new TileMap(Write("bad.tmap", "not a map")));
			// A 3x2 map needs 6 cells. This layer has only 2, so cells[2] is out of range.
			Assert.ThrowsAny<Exception>(() => new TileMap(Write("short.tmap",
				"<TileMap MapWidth=\"3\" MapHeight=\"2\"><Layer Name=\"First\">0 1</Layer></TileMap>")));
		}

		[Fact]
		public void PickingATileNumberShowsThatTile()
		{
			TileMapEditor editor = OpenTileSetAndMap();
			// Setting Value raises ValueChanged, which redraws the current tile.
			editor.tilePickerFormFour.nudCurrentTile.Value = 2;
			Assert.Equal(2, ShownTile(editor));
			editor.tilePickerFormFour.nudCurrentTile.Value = 1;
			Assert.Equal(1, ShownTile(editor));
		}

		[Fact]
		public void SelectingALayerInTheListShowsIt()
		{
			// No map is open, so the list is filled by hand.
			TileMapEditor editor = new TileMapEditor();
			editor.layerInfo.lbLayers.Items.AddRange(new object[] { "First", "Second", "Other" });
			editor.layerInfo.lbLayers.SelectedIndex = 1;
			Assert.Equal("Layer: Second", editor.lblLayer.Text);
			Assert.Equal(2, editor.layers.selectedLayer);

			// An unknown name is shown, but the selected layer stays.
			editor.layerInfo.lbLayers.SelectedIndex = 2;
			Assert.Equal("Layer: Other", editor.lblLayer.Text);
			Assert.Equal(2, editor.layers.selectedLayer);
		}

		[Fact]
		public void AddingALayerListsItAndGivesTheMapABlankLayer()
		{
			TileMapEditor editor = OpenTileSetAndMap();
			// It is shown so that btnAdd can be clicked.
			editor.layerInfo.Show();
			editor.layerInfo.tbLayerName.Text = "Collision";
			editor.layerInfo.btnAdd.PerformClick();
			Assert.Equal("Collision", editor.layerInfo.lbLayers.Items[2]);
			int[,] tiles = editor.tileMap.layers[2].tiles;
			// The new layer takes the map's 3x2 size, and every cell starts at -1.
			Assert.Equal(new[] { 3, 2 }, new[] { tiles.GetLength(0), tiles.GetLength(1) });
			Assert.All(tiles.Cast<int>(), t => Assert.Equal(-1, t));
		}

		[Fact]
		public void DrawAndEraseSetTheTools()
		{
			TileMapEditor editor = new TileMapEditor();
			editor.rbErase.Checked = true;
			Assert.True(editor.tools.rbErase);
			editor.rbDraw.Checked = true;
			Assert.True(editor.tools.rbDraw);
			Assert.False(editor.tools.rbErase);
		}

		[Fact]
		public void ExitClosesTheEditor()
		{
			TileMapEditor editor = new TileMapEditor();
			// Shown so Exit's click runs. IsDisposed then shows the editor was closed, not hidden
			// like its two windows.
			editor.Show();
			editor.btnExit.PerformClick();
			Assert.True(editor.IsDisposed);
		}
	}
}
