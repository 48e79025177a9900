// Stand-in for the game engine (UnityEngine): the immediate GUI, GUI textures, text meshes,
// renderers and cameras. Nothing is rendered: GUI records what each OnGUI draws, so that a host
// can print the screen.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class GUI
	{
		public static GUISkin skin;
		public static int depth;
		public static Matrix4x4 matrix;
		// This frame's labels as their text, and textures as [name], or [name turned degrees].
		public static readonly List<string> shown = new List<string>();

		public static void Label(Rect position, string text, GUIStyle style)
		{
			shown.Add(text);
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			shown.Add("[" + (image ? image.name : "") + (matrix.angle != 0 ? " turned " + matrix.angle.ToString("0") : "") + "]");
		}

		public static void BeginGroup(Rect position)
		{
		}

		public static void EndGroup()
		{
		}
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
		{
			GUI.matrix.angle += angle;
		}
	}

	public class GUISkin
	{
		public GUIStyle[] customStyles = new GUIStyle[0];
	}

	public class GUIStyle
	{
		public int fontSize;
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Rect pixelInset;
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class Renderer : Component
	{
		public Material material = new Material { color = new Color(1, 1, 1, 1) };
	}

	// A value here, so that each clone of a renderer has its own.
	public struct Material
	{
		public Color color;
	}

	public class Camera : Behaviour
	{
		public float farClipPlane = 1000;
	}
}
