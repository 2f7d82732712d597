// A stand-in for the Unity engine, which can't be had here: the built-in components and assets
// that the scripts use. Nothing is drawn or played; each holds its values.
namespace UnityEngine
{
	public class Light : Behaviour
	{
		public float range = 10;
		public float intensity = 1;
	}

	public class AudioSource : Behaviour
	{
		public bool mute;
		public float pitch = 1;
		public float volume = 1;
	}

	public class Camera : Behaviour
	{
		public RenderingPath renderingPath = RenderingPath.Forward;
		public float farClipPlane = 1000;
	}

	public enum RenderingPath { VertexLit, Forward, DeferredLighting }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public RigidbodyConstraints constraints;
	}

	public enum RigidbodyConstraints { None = 0, FreezeAll = 126 }

	/// <summary>A flat picture on the screen; pixelInset is its screen rectangle.</summary>
	public class GUITexture : Behaviour
	{
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;

		public bool HitTest(Vector2 screenPosition) { return pixelInset.Contains(screenPosition); }
	}

	public class Texture
	{
		public string name;
	}

	public class Material
	{
		public string name;
		public Color color = new Color(1, 1, 1, 1);
		public Texture mainTexture;
	}

	public static class RenderSettings
	{
		public static Color ambientLight;
	}
}
