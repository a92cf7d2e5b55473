// Stand-in for the Unity engine (Unity 4 API): rendering, GUI textures, animation, sound, physics
// bodies and touch input. Nothing is drawn or heard; each keeps what was asked of it.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object { }

	public class Material
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	/// <summary>A screen button: its rectangle is pixelInset.</summary>
	public class GUITexture : Behaviour
	{
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;

		public bool HitTest(Vector3 screenPosition) =>
			screenPosition.x >= pixelInset.x && screenPosition.x < pixelInset.x + pixelInset.width &&
			screenPosition.y >= pixelInset.y && screenPosition.y < pixelInset.y + pixelInset.height;
	}

	public enum WrapMode { Default, Once, Loop, PingPong, ClampForever }

	public class AnimationState
	{
		public int layer;
		public float speed = 1;
		public WrapMode wrapMode;
	}

	/// <summary>One state per clip name; the clip last played or faded to is the one playing.</summary>
	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		string playing;

		public AnimationState this[string name]
		{
			get
			{
				if (!states.ContainsKey(name))
					states[name] = new AnimationState();
				return states[name];
			}
		}

		public void Play(string name) => playing = name;
		public void CrossFade(string name) => playing = name;
		public bool IsPlaying(string name) => playing == name;
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class CharacterController : Collider { }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	/// <summary>Touches and mouse state, set by the host each frame.</summary>
	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static int mouseButtonUp = -1;
		public static Vector3 mousePosition;
		public static int touchCount => touches.Length;
		public static Touch GetTouch(int index) => touches[index];
		public static bool GetMouseButtonUp(int button) => button == mouseButtonUp;
	}
}
