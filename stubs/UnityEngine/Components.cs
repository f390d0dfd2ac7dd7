// Engine stand-in: the engine's built-in components and assets that the scripts use. They keep
// state only (nothing is drawn or heard), but for the plain sphere physics. Not the engine
// itself; see README.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class AnimationClip : Object
	{
		public float length = 1f;
	}

	public enum WrapMode { Default, Once, Loop }

	public class AnimationState
	{
		public string name;
		public float speed = 1f, time, length;
		public WrapMode wrapMode;
	}

	/// <summary>Named clips that the scene adds; Play and CrossFade record the clip that plays.</summary>
	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public string playing { get; private set; }

		public AnimationState this[string clipName] => clipName != null && states.TryGetValue(clipName, out var s) ? s : null;
		public void AddClip(AnimationClip clip, string newName) => states[newName] = new AnimationState { name = newName, length = clip.length };
		public bool Play(string clipName)
		{
			if (this[clipName] == null) return false;
			playing = clipName;
			return true;
		}
		public void CrossFade(string clipName) => Play(clipName);
		public void Stop() => playing = null;
		internal override void OnCloned() =>
			states = states.ToDictionary(p => p.Key, p => new AnimationState { name = p.Value.name, speed = p.Value.speed, time = p.Value.time, length = p.Value.length, wrapMode = p.Value.wrapMode });
	}

	/// <summary>Moves by its velocity each fixed step; no gravity.</summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1f;
		public bool freezeRotation;
		public void AddForce(Vector3 force) => velocity += force / mass * Time.fixedDeltaTime;
	}

	/// <summary>Every collider is a sphere of the given radius around its object's position.</summary>
	public class Collider : Behaviour
	{
		public float radius = 0.5f;
		public bool isTrigger;
		public Rigidbody attachedRigidbody => GetComponent<Rigidbody>() ?? transform.root.GetComponent<Rigidbody>();
	}

	public class SphereCollider : Collider { }

	public class Collision
	{
		public Collision(Collider other) { collider = other; }
		public Collider collider { get; }
		public GameObject gameObject => collider.gameObject;
	}

	public class AudioClip : Object { }

	/// <summary>Records what it was told to play.</summary>
	public class AudioSource : Behaviour
	{
		internal static readonly List<string> playedAtPoint = new List<string>();
		public float volume = 1f;
		public bool isPlaying { get; private set; }
		public bool paused { get; private set; }
		public List<string> oneShots { get; private set; } = new List<string>();

		public void Play() { isPlaying = true; paused = false; }
		public void Pause() { isPlaying = false; paused = true; }
		public void PlayOneShot(AudioClip clip) => oneShots.Add(clip ? clip.name : "(none)");
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) => playedAtPoint.Add(clip ? clip.name : "(none)");
		public static IReadOnlyList<string> PlayedAtPoint => playedAtPoint;
		internal override void OnCloned() => oneShots = new List<string>();
	}

	public class AudioListener : Behaviour { }

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
	}

	public class Projector : Behaviour { }

	public class ParticleEmitter : Component
	{
		public bool emit = true;
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }

	/// <summary>Records what each OnGUI pass drew; the list holds the current frame's calls.</summary>
	public static class GUI
	{
		internal static readonly List<(Rect, Texture)> drawn = new List<(Rect, Texture)>();
		public static IReadOnlyList<(Rect position, Texture image)> Drawn => drawn;
		public static void DrawTexture(Rect position, Texture image) => drawn.Add((position, image));
	}

	public static class GUIUtility
	{
		public static float pivotAngle { get; private set; }
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint) => pivotAngle = angle;
	}

	public struct RaycastHit { }
	public class AsyncOperation { }
}

namespace UnityEngine.UI
{
	public class Graphic : MonoBehaviour
	{
		public Color color = Color.white;
	}

	public class Text : Graphic
	{
		public string text = "";
	}

	public class Image : Graphic
	{
		public float fillAmount = 1f;
	}

	public class Selectable : MonoBehaviour
	{
		public bool interactable = true;
	}

	public class Button : Selectable { }
}

namespace UnityEngine.SceneManagement
{
	/// <summary>The scripts import this namespace but load scenes through Application.</summary>
	public static class SceneManager { }
}
