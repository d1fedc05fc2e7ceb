namespace xnaTileMapEditor
{
	class EnableButtons
	{
		/// <summary>
		/// Enables the editor's controls that need an open map.
		/// </summary>
		public EnableButtons(TileMapEditor tileMapEditor)
		{
			tileMapEditor.btnLayers.Enabled = true;
			tileMapEditor.rbDraw.Enabled = true;
			tileMapEditor.rbErase.Enabled = true;
		}
	}
}
