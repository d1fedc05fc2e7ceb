// Stand-in for the XNA Framework, a renderer that no package registry serves: only the members
// the editor calls. A texture is only opened, never drawn; the editor shows tiles with System.Drawing.
using System.IO;

namespace Microsoft.Xna.Framework
{
	public struct Rectangle
	{
		public int X, Y, Width, Height;

		public Rectangle(int x, int y, int width, int height)
		{
			X = x;
			Y = y;
			Width = width;
			Height = height;
		}
	}
}

namespace Microsoft.Xna.Framework.Graphics
{
	public class GraphicsDevice
	{
	}

	public class Texture2D
	{
		public static Texture2D FromFile(GraphicsDevice graphicsDevice, string filename)
		{
			// A missing or unreadable file throws here, as a real load would.
			File.OpenRead(filename).Dispose();
			return new Texture2D();
		}
	}
}
