// Stand-in for the Unity engine, not the engine: it renders nothing. Textures keep the bytes
// they were made from, and GL keeps the vertices that the scripts draw.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
		private readonly byte[] data;

		/// <summary>
		/// A blank texture: it was made from no image, so it has no bytes to give back.
		/// </summary>
		public Texture2D(int width, int height)
		{
		}

		internal Texture2D(byte[] data)
		{
			this.data = data;
		}

		/// <summary>
		/// Gives back the image bytes that the texture was made from, as they were.
		/// </summary>
		public byte[] EncodeToPNG()
		{
			return data;
		}
	}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color blue { get { return new Color(0, 0, 1, 1); } }
	}

	public struct Vector2
	{
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
	}

	/// <summary>
	/// A fixed phone screen, in pixels.
	/// </summary>
	public static class Screen
	{
		public static int width { get { return 1080; } }

		public static int height { get { return 1920; } }
	}

	/// <summary>
	/// Draws nothing: it keeps the vertices given between each Begin and End of the frame.
	/// </summary>
	public static class GL
	{
		public const int LINES = 1;

		/// <summary>
		/// Stand-in only: the vertices of each Begin and End of this frame, in drawing order.
		/// </summary>
		public static readonly List<Vector3[]> drawn = new List<Vector3[]>();
		private static List<Vector3> vertices;

		public static void PushMatrix()
		{
		}

		public static void PopMatrix()
		{
		}

		public static void LoadOrtho()
		{
		}

		public static void Begin(int mode)
		{
			vertices = new List<Vector3>();
		}

		public static void End()
		{
			drawn.Add(vertices.ToArray());
			vertices = null;
		}

		public static void Color(Color c)
		{
		}

		public static void Vertex(Vector3 v)
		{
			vertices.Add(v);
		}
	}
}
