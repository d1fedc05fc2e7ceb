/*
 * Builds the layer window as a list of layer names, a name box and an Add button, stacked top to
 * bottom. Picking a name passes it to the editor's layer selection. Add passes the typed name and
 * this form on to LayerAdd. Closing the window only hides it, so the same list is kept between
 * showings.
 */
using System.Drawing;
using System.Windows.Forms;

namespace xnaTileMapEditor
{
	class LayerInfo : Form
	{
		public ListBox lbLayers = new ListBox();
		public TextBox tbLayerName = new TextBox();
		public Button btnAdd = new Button();

		public LayerInfo(TileMapEditor tileMapEditor)
		{
			Text = "Layers";
			btnAdd.Text = "Add";

			FlowLayoutPanel panel = new FlowLayoutPanel();
			panel.Dock = DockStyle.Fill;
			panel.FlowDirection = FlowDirection.TopDown;
			panel.Controls.AddRange(new Control[] { lbLayers, tbLayerName, btnAdd });
			Controls.Add(panel);
			ClientSize = new Size(200, 200);

			lbLayers.SelectedIndexChanged += delegate
			{
				tileMapEditor.layers.selectLayer(tileMapEditor, (string)lbLayers.SelectedItem);
			};
			btnAdd.Click += delegate { new LayerAdd(tbLayerName.Text, this, tileMapEditor); };
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// Hidden, not disposed, so the editor can show it again.
			e.Cancel = true;
			Hide();
		}
	}
}
