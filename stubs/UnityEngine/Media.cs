// Stand-in for the Unity engine: animation clips, audio and named assets, and the Android bridge
// to the phone's Java plug-ins. A clip that starts prints "sound <clip>", a stop "sound stop
// <clip>", a Java call "android <class>.<method>(<arguments>)"; nothing is rendered or heard.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class AnimationState
	{
		public string name;
		public float length, time, speed = 1f;
		/// <summary>True while the clip plays.</summary>
		public bool enabled;
		internal float eventTime = -1f;
		internal string eventMethod;
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string name] => states.TryGetValue(name, out var s) ? s : null;
		public bool isPlaying => states.Values.Any(s => s.enabled);

		/// <summary>Host: a clip of that length, optionally with an event calling a method on the object's scripts.</summary>
		public void AddClip(string name, float length, float eventTime = -1f, string eventMethod = null) =>
			states[name] = new AnimationState { name = name, length = length, eventTime = eventTime, eventMethod = eventMethod };

		/// <summary>Plays from the state's time at its speed.</summary>
		public bool Play(string name)
		{
			var state = this[name];
			if (state == null)
			{
				Debug.Log("The animation state " + name + " could not be played because it couldn't be found!");
				return false;
			}
			foreach (var s in states.Values) s.enabled = false;
			state.enabled = true;
			return true;
		}

		internal void Tick(float deltaTime)
		{
			foreach (var s in states.Values.Where(s => s.enabled).ToArray())
			{
				float before = s.time;
				s.time = Mathf.Clamp(s.time + deltaTime * s.speed, 0, s.length);
				if (s.eventMethod != null && (before < s.eventTime && s.eventTime <= s.time || s.time <= s.eventTime && s.eventTime < before))
					Engine.Send(gameObject, s.eventMethod, null, true);
				if (s.speed > 0 ? s.time >= s.length : s.time <= 0)
				{
					s.enabled = false;
					s.time = 0;
				}
			}
		}
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public class Sprite : Object
	{
		public Sprite(string name) { this.name = name; }
	}

	public class Texture2D : Object
	{
		public Texture2D(string name) { this.name = name; }
	}

	public enum AudioRolloffMode { Logarithmic, Linear, Custom }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float pitch = 1f, volume = 1f;
		public bool loop, playOnAwake = true;
		public AudioRolloffMode rolloffMode;
		float delay = -1f;

		public bool isPlaying { get; private set; }

		public void PlayOneShot(AudioClip clip)
		{
			if (clip != null) Console.WriteLine("sound " + clip.name);
		}

		public void Play()
		{
			delay = -1f;
			isPlaying = clip != null;
			PlayOneShot(clip);
		}

		public void PlayDelayed(float delay) => this.delay = delay;

		public void Stop()
		{
			delay = -1f;
			isPlaying = false;
			if (clip != null) Console.WriteLine("sound stop " + clip.name);
		}

		internal void Tick(float deltaTime)
		{
			if (delay >= 0 && (delay -= deltaTime) <= 0) Play();
		}
	}

	public class AndroidJavaObject : IDisposable
	{
		protected readonly string className;

		public AndroidJavaObject(string className) { this.className = className; }

		public void Call(string methodName, params object[] args) =>
			Console.WriteLine("android " + className + "." + methodName + "(" + string.Join(", ", args) + ")");

		/// <summary>Here no Java object stands behind it, so there is nothing to release.</summary>
		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }

		/// <summary>"instance" gives an object of this class.</summary>
		public T CallStatic<T>(string methodName, params object[] args)
		{
			Call(methodName, args);
			return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(className) : default;
		}
	}
}
