// Stand-in for the Unity engine (the host, not rebuilt): renderer and audio components that hold their state; nothing is drawn or heard.
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width;
		public int height;

		public Texture(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);

		public Rect GetScreenRect()
		{
			Vector3 p = transform.position;
			Vector3 s = transform.lossyScale;
			return new Rect((p.x - s.x / 2) * Screen.width, (p.y - s.y / 2) * Screen.height, s.x * Screen.width, s.y * Screen.height);
		}
	}

	public class GUIText : Behaviour
	{
		public string text = string.Empty;

		/// <summary>
		/// Gives a rectangle at the origin, 10 pixels per character of the longest line and 20 per
		/// line, instead of measuring rendered text as Unity does.
		/// </summary>
		public Rect GetScreenRect()
		{
			string[] lines = (text ?? string.Empty).Split('\n');
			return new Rect(0, 0, 10 * lines.Max(l => l.Length), 20 * lines.Length);
		}
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class Renderer : Behaviour { }

	public class Projector : Behaviour { }

	public class Collider : Component { }

	public class ParticleEmitter : Component
	{
		public bool emit = true;
		public float minEmission;
		public float maxEmission;

		public void ClearParticles() { }
	}

	public static class GUI
	{
		public static Matrix4x4 matrix;

		/// <summary>
		/// Draws nothing here, unlike Unity's GUI.DrawTexture.
		/// </summary>
		public static void DrawTexture(Rect position, Texture image) { }
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint) { }
	}

	public class AudioClip : Object
	{
		public float length;

		public AudioClip(float length)
		{
			this.length = length;
		}
	}

	public class AnimationClip : AudioClip
	{
		public AnimationClip(float length) : base(length) { }
	}

	public abstract class Player : Behaviour
	{
		float time;

		public bool isPlaying { get; private set; }

		internal abstract AudioClip played { get; }
		internal abstract bool looping { get; }

		public void Play()
		{
			time = 0;
			isPlaying = played != null;
		}

		public void Stop()
		{
			isPlaying = false;
		}

		internal void Advance(float seconds)
		{
			time += seconds;
			if (isPlaying && !looping && time >= played.length)
				isPlaying = false;
		}
	}

	public class AudioSource : Player
	{
		public AudioClip clip;
		public bool loop;

		internal override AudioClip played { get { return clip; } }
		internal override bool looping { get { return loop; } }
	}

	public class Animation : Player
	{
		public AnimationClip clip;

		internal override AudioClip played { get { return clip; } }
		internal override bool looping { get { return false; } }
	}
}
