// Stand-in for the Unity engine: the frame loop, messages, coroutines, scene loads and the reports of
// what the engine does. The members under "host" are the stand-in's own: the host drives the world
// with them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal const double Frame = 0.02;
		const double Slack = 1e-5;

		static List<GameObject> objects = new List<GameObject>();
		static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static List<Component> waking;
		static List<Coroutine> coroutines = new List<Coroutine>();
		static Dictionary<Object, double> doomed = new Dictionary<Object, double>(ReferenceEqualityComparer.Instance);
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static string levelToLoad;
		internal static List<string> levels = new List<string> { "scene" };
		internal static string loadedLevelName = "scene";
		internal static double time;
		internal static float timeScale = 1;
		static int frame;

		// host: where reports go, whether the game has quit.
		public static TextWriter Output = Console.Out;
		public static bool Quitted { get; private set; }

		// host: a fresh world, playing the scene of that name; saved prefs are read again at first use.
		public static void Reset(string scene)
		{
			objects.Clear();
			behaviours.Clear();
			coroutines.Clear();
			doomed.Clear();
			waking = null;
			levelToLoad = null;
			levels = new List<string> { scene };
			loadedLevelName = scene;
			time = 0;
			timeScale = 1;
			frame = 0;
			Quitted = false;
			Input.Clear();
			GUI.Clear();
			PlayerPrefs.Forget();
			Random.source = new System.Random(0);
		}

		// host: objects built between these two calls wake together, as a scene load wakes them.
		public static void BeginBuild() { if (waking == null) waking = new List<Component>(); }
		public static void EndBuild()
		{
			List<Component> built = waking;
			waking = null;
			if (built == null) return;
			foreach (Component c in built)
				if (!c.owner.prefab) Wake(c);
		}

		// host: kept out of the scene; only Instantiate copies it.
		public static void MakePrefab(GameObject o) { o.prefab = true; }

		// host: delivers a message to every behaviour of the object that has the method.
		public static void Send(GameObject target, string message, object argument)
		{
			if (!target || target.prefab) return;
			foreach (Component c in target.components.ToArray())
				if (c is MonoBehaviour && !c.destroyed && c.awake) Invoke((MonoBehaviour)c, message, argument);
		}

		// host: one frame of 0.02 s game time times Time.timeScale.
		public static void Step()
		{
			frame++;
			Input.BeginFrame();
			MonoBehaviour[] all = behaviours.ToArray();
			foreach (MonoBehaviour b in all)
				if (Live(b) && !b.started)
				{
					b.started = true;
					Invoke(b, "Start", null);
				}
			// FixedUpdate runs exactly once per frame here, or not at all when timeScale is 0,
			// while Unity runs it on its own fixed timestep, which can give several calls or none
			// in a frame.
			if (timeScale != 0) Call(all, "FixedUpdate");
			Call(all, "Update");
			foreach (Coroutine c in coroutines.ToArray())
				if (frame >= c.readyFrame && time + Slack >= c.resumeAt) Resume(c);
			Call(all, "LateUpdate");
			// Two GUI passes, as the engine's layout and repaint; only the first gets the click and typing.
			GUI.BeginPass();
			Call(all, "OnGUI");
			GUI.EndPass();
			Call(all, "OnGUI");
			GUI.EndPass();
			EndFrame();
			Input.EndFrame();
			time += Frame * timeScale;
		}

		static void Call(MonoBehaviour[] all, string method)
		{
			foreach (MonoBehaviour b in all)
				if (Live(b) && b.started) Invoke(b, method, null);
		}

		static bool Live(MonoBehaviour b)
		{
			return !b.destroyed && !b.owner.destroyed && !b.owner.prefab && b.awake && b.enabled;
		}

		static void EndFrame()
		{
			foreach (KeyValuePair<Object, double> d in new List<KeyValuePair<Object, double>>(doomed))
				if (d.Value <= time + Slack)
				{
					doomed.Remove(d.Key);
					Remove(d.Key, true);
				}
			if (levelToLoad == null) return;
			foreach (GameObject o in objects.ToArray())
				if (!o.kept && !o.prefab) Remove(o, false);
			loadedLevelName = levelToLoad;
			if (!levels.Contains(levelToLoad)) levels.Add(levelToLoad);
			levelToLoad = null;
			Report("load " + loadedLevelName);
		}

		static void Remove(Object obj, bool report)
		{
			if (obj.destroyed) return;
			obj.destroyed = true;
			GameObject o = obj as GameObject;
			if (!ReferenceEquals(o, null))
			{
				foreach (Component c in o.components) c.destroyed = true;
				objects.Remove(o);
				if (report) Report("destroy " + o.name);
			}
			else if (obj is Component)
				((Component)obj).owner.components.Remove((Component)obj);
			coroutines.RemoveAll(c => c.owner.destroyed || c.owner.owner.destroyed);
		}

		static void Wake(Component c)
		{
			c.awake = true;
			if (c is MonoBehaviour) Invoke((MonoBehaviour)c, "Awake", null);
		}

		static MethodInfo Method(Type type, string name)
		{
			string key = type.FullName + "." + name;
			MethodInfo found;
			if (methods.TryGetValue(key, out found)) return found;
			foreach (MethodInfo m in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				if (m.Name == name && m.GetParameters().Length <= 1 && m.DeclaringType != typeof(object)) { found = m; break; }
			methods[key] = found;
			return found;
		}

		// An exception in a script is reported and the frame goes on, as in the engine.
		static void Invoke(MonoBehaviour b, string name, object argument)
		{
			MethodInfo m = Method(b.GetType(), name);
			if (m == null) return;
			try
			{
				object[] args = m.GetParameters().Length == 1 ? new object[] { argument } : null;
				IEnumerator routine = m.Invoke(b, args) as IEnumerator;
				if (routine != null) StartCoroutine(b, routine);
			}
			catch (TargetInvocationException e)
			{
				Report("exception " + e.InnerException.GetType().Name + " in " + b.GetType().Name + "." + name + ": " + e.InnerException.Message);
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = owner, routine = routine };
			coroutines.Add(c);
			Resume(c);
			return c;
		}

		static void Resume(Coroutine c)
		{
			if (!c.routine.MoveNext())
			{
				coroutines.Remove(c);
				return;
			}
			WaitForSeconds wait = c.routine.Current as WaitForSeconds;
			c.readyFrame = frame + 1;
			c.resumeAt = wait == null ? 0 : time + wait.seconds;
		}

		internal static void Register(GameObject o) { objects.Add(o); }

		internal static void Added(Component c)
		{
			if (c is MonoBehaviour) behaviours.Add((MonoBehaviour)c);
			if (waking != null) waking.Add(c);
			else if (!c.owner.prefab) Wake(c);
		}

		internal static GameObject Find(Predicate<GameObject> match)
		{
			foreach (GameObject o in objects)
				if (!o.destroyed && !o.prefab && match(o)) return o;
			return null;
		}

		internal static void Destroy(Object obj, float t)
		{
			if (!obj) return;
			double due = time + t;
			double queued;
			if (!doomed.TryGetValue(obj, out queued) || due < queued) doomed[obj] = due;
		}

		internal static void Keep(Object target)
		{
			GameObject o = target as GameObject;
			if (o == null && target is Component) o = ((Component)target).owner;
			if (o != null) o.kept = true;
		}

		// The copy gets the original's components and values; references to the original's own parts
		// point to the copy's.
		internal static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).owner;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			copy.components.Clear();
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance) { { source, copy } };
			foreach (Component c in source.components)
			{
				Component k = (Component)c.Copy();
				k.owner = copy;
				k.awake = k.started = false;
				k.Cloned();
				copy.components.Add(k);
				map[c] = k;
			}
			foreach (Component k in copy.components)
				foreach (FieldInfo f in k.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				{
					Object v = f.GetValue(k) as Object;
					if (!ReferenceEquals(v, null) && map.ContainsKey(v)) f.SetValue(k, map[v]);
				}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Report("instantiate " + copy.name);
			foreach (Component k in copy.components.ToArray()) Added(k);
			return map[original];
		}

		internal static void RequestLoad(string name) { levelToLoad = name; }

		// host: the application ends, and the engine writes the saved values.
		public static void End() { PlayerPrefs.Flush(); }

		internal static void Quit()
		{
			End();
			Report("quit");
			Quitted = true;
		}

		internal static void Report(string what)
		{
			Output.WriteLine(time.ToString("0.00", CultureInfo.InvariantCulture) + " " + what);
		}
	}

	public static class Time
	{
		public static float time { get { return (float)Engine.time; } }
		/// <summary>
		/// A fixed 0.02 times timeScale here, while Unity's deltaTime follows the real length of
		/// each frame.
		/// </summary>
		public static float deltaTime { get { return (float)(Engine.Frame * Engine.timeScale); } }
		public static float timeScale { get { return Engine.timeScale; } set { Engine.timeScale = value; } }
	}

	public static class Application
	{
		public static void LoadLevel(string name) { Engine.RequestLoad(name); }
		/// <summary>
		/// Indices count the scenes played so far in this run, in the order they were first loaded,
		/// rather than Unity's build list, and an index not yet visited throws.
		/// </summary>
		public static void LoadLevel(int index) { Engine.RequestLoad(Engine.levels[index]); }
		public static int loadedLevel { get { return Engine.levels.IndexOf(Engine.loadedLevelName); } }
		public static string loadedLevelName { get { return Engine.loadedLevelName; } }
		public static void Quit() { Engine.Quit(); }
		// No browser is started.
		public static void OpenURL(string url) { Engine.Report("open " + url); }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Report("log " + message); }
	}

	public enum KeyCode { Space, Escape, D, S }

	// Keys and buttons by their Unity names, held from the host's press to its release.
	public static class Input
	{
		static HashSet<string> held = new HashSet<string>();
		static HashSet<string> pressed = new HashSet<string>(), released = new HashSet<string>();
		static HashSet<string> down = new HashSet<string>(), up = new HashSet<string>();
		static Dictionary<string, float> axes = new Dictionary<string, float>();

		// host
		public static void Press(string key) { if (held.Add(key)) pressed.Add(key); }
		public static void Release(string key) { if (held.Remove(key)) released.Add(key); }
		public static void SetAxis(string name, float value) { axes[name] = value; }

		internal static void Clear()
		{
			held.Clear(); pressed.Clear(); released.Clear(); down.Clear(); up.Clear(); axes.Clear();
		}
		internal static void BeginFrame()
		{
			down = pressed; pressed = new HashSet<string>();
			up = released; released = new HashSet<string>();
		}
		internal static void EndFrame() { down.Clear(); up.Clear(); }

		static string Name(KeyCode key) { return key.ToString().ToLowerInvariant(); }

		public static bool GetKey(string name) { return held.Contains(name); }
		public static bool GetKey(KeyCode key) { return GetKey(Name(key)); }
		public static bool GetKeyDown(string name) { return down.Contains(name); }
		public static bool GetKeyDown(KeyCode key) { return GetKeyDown(Name(key)); }
		public static bool GetKeyUp(string name) { return up.Contains(name); }
		public static bool GetKeyUp(KeyCode key) { return GetKeyUp(Name(key)); }
		/// <summary>
		/// A button is looked up by the name pressed in the scene, not mapped to keys through input
		/// settings as in Unity.
		/// </summary>
		public static bool GetButton(string buttonName) { return GetKey(buttonName); }
		public static bool GetButtonDown(string buttonName) { return GetKeyDown(buttonName); }
		/// <summary>
		/// The value set by the host is returned at once and unchanged, with none of the smoothing
		/// Unity applies to key-driven axes.
		/// </summary>
		public static float GetAxis(string axisName)
		{
			float v;
			return axes.TryGetValue(axisName, out v) ? v : 0;
		}
	}

	public static class GUI
	{
		static string pendingClick, click;
		static string pendingTyped = "", typed = "";
		static HashSet<string> shown = new HashSet<string>(), showing = new HashSet<string>();

		// host: a button pressed and text typed in the next GUI pass.
		public static void Click(string text) { pendingClick = text; }
		public static void Type(string text) { pendingTyped += text; }

		internal static void Clear()
		{
			pendingClick = click = null;
			pendingTyped = typed = "";
			shown.Clear();
			showing.Clear();
		}
		internal static void BeginPass()
		{
			click = pendingClick; pendingClick = null;
			typed = pendingTyped; pendingTyped = "";
		}
		internal static void EndPass()
		{
			click = null;
			typed = "";
			shown = showing;
			showing = new HashSet<string>();
		}

		// Reported when it first shows; one drawn again in the next pass is the same label.
		public static void Label(Rect position, string text)
		{
			if (text != "" && !shown.Contains(text) && !showing.Contains(text)) Engine.Report("label " + text);
			showing.Add(text);
		}

		public static bool Button(Rect position, string text) { return Pressed(text); }

		internal static bool Pressed(string text)
		{
			if (click != text) return false;
			click = null;
			return true;
		}

		public static string TextField(Rect position, string text, int maxLength)
		{
			text += typed;
			typed = "";
			return text.Length > maxLength ? text.Substring(0, maxLength) : text;
		}
	}

	public static class GUILayout
	{
		public static void BeginArea(Rect screenRect) { }
		public static void EndArea() { }
		public static bool Button(string text) { return GUI.Pressed(text); }
	}

	// Saved values, written as plain text to PlayerPrefs.txt in the working folder.
	public static class PlayerPrefs
	{
		public static string path = "PlayerPrefs.txt";
		static SortedDictionary<string, object> values;

		static SortedDictionary<string, object> Values
		{
			get
			{
				if (values != null) return values;
				values = new SortedDictionary<string, object>(StringComparer.Ordinal);
				if (File.Exists(path))
					foreach (string line in File.ReadAllLines(path))
					{
						string[] p = line.Split('\t');
						CultureInfo inv = CultureInfo.InvariantCulture;
						values[p[0]] = p[1] == "int" ? int.Parse(p[2], inv) : p[1] == "float" ? float.Parse(p[2], inv) : (object)p[2];
					}
				return values;
			}
		}

		// host: every key, sorted, and a fresh read at the next use.
		public static IEnumerable<KeyValuePair<string, object>> All { get { return Values; } }
		internal static void Forget() { values = null; }
		internal static void Flush() { if (values != null) Save(); }

		static T Get<T>(string key, T none)
		{
			object v;
			return Values.TryGetValue(key, out v) && v is T ? (T)v : none;
		}

		public static int GetInt(string key) { return Get(key, 0); }
		public static float GetFloat(string key) { return Get(key, 0f); }
		public static string GetString(string key) { return Get(key, ""); }
		public static void SetInt(string key, int value) { Values[key] = value; }
		public static void SetFloat(string key, float value) { Values[key] = value; }
		public static void SetString(string key, string value) { Values[key] = value; }

		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, object> kv in Values)
			{
				string kind = kv.Value is int ? "int" : kv.Value is float ? "float" : "string";
				lines.Add(kv.Key + "\t" + kind + "\t" + Convert.ToString(kv.Value, CultureInfo.InvariantCulture));
			}
			File.WriteAllLines(path, lines);
		}

		public static void DeleteAll()
		{
			Values.Clear();
			File.Delete(path);
		}
	}
}
