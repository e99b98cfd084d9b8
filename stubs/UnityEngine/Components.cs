// Stand-in for the Unity engine: the built-in components. They keep what is set on them; sound and
// animation are reported, not played, and nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUIText : Behaviour
	{
		public string text = "";
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class AudioClip : Object { }

	public class AnimationClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float pitch = 1;

		public void Play() { Engine.Report("play " + (clip ? clip.name : "nothing")); }

		/// <summary>
		/// The position is ignored here, while Unity plays the clip from a temporary source placed
		/// at that point.
		/// </summary>
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { Engine.Report("play " + clip.name); }
	}

	public enum WrapMode { Loop = 2 }

	public class AnimationState
	{
		public float speed = 1;
	}

	public class Animation : Behaviour
	{
		public WrapMode wrapMode;
		// The clip last played or cross-faded.
		public string lastClip = "";
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string name]
		{
			get
			{
				if (!states.ContainsKey(name)) states[name] = new AnimationState();
				return states[name];
			}
		}

		public bool Play(string animation)
		{
			lastClip = animation;
			Engine.Report("animation " + animation);
			return true;
		}

		public void CrossFade(string animation) { lastClip = animation; }

		internal override void Cloned() { states = new Dictionary<string, AnimationState>(); }
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Vector2 mainTextureOffset;
		public Vector2 mainTextureScale = new Vector2(1, 1);
		public Dictionary<string, float> floats = new Dictionary<string, float>();

		/// <summary>
		/// Offsets for any property other than _MainTex are dropped here, while Unity keeps an
		/// offset for each texture property.
		/// </summary>
		public void SetTextureOffset(string propertyName, Vector2 offset) { if (propertyName == "_MainTex") mainTextureOffset = offset; }
		public void SetTextureScale(string propertyName, Vector2 scale) { if (propertyName == "_MainTex") mainTextureScale = scale; }
		public void SetFloat(string propertyName, float value) { floats[propertyName] = value; }

		internal Material Clone()
		{
			Material m = (Material)Copy();
			m.floats = new Dictionary<string, float>(floats);
			return m;
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();

		internal override void Cloned() { material = material.Clone(); }
	}

	public class Camera : Behaviour { }

	public class Light : Behaviour
	{
		public float intensity = 1;
	}

	// Everything is local.
	public class NetworkView : Behaviour
	{
		public bool isMine { get { return true; } }
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public Type type;

		public RequireComponent(Type requiredComponent) { type = requiredComponent; }
	}
}
