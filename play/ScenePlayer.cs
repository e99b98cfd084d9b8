/*
 * Splits the scene text into lines, cuts each into words with Words, and hands them to Do, which
 * drives the engine, input and GUI, or builds objects. Object, prefab and add lines form a build
 * batch on Engine, so components declared together wake together when the next other command, or
 * the end of the file, closes the batch. Settings and show paths go through reflection: Member
 * finds a public field or property, Read turns text into the member's type, and Format prints
 * values back. Any failure in a line is rethrown as a SceneError carrying that line's number.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using UnityEngine;

namespace Play
{
	public class SceneError : Exception
	{
		public SceneError(int line, string message) : base("line " + line + ": " + message) { }
	}

	// The host's part: reads a scene file, builds its objects with the scripts, runs frames on the
	// stand-in's loop and feeds it the input and contacts that the file gives.
	public class ScenePlayer
	{
		/// <summary>
		/// TypeNamed looks script types up in the assembly that defines Timer_Start_l1, and engine
		/// component types in the assembly that defines GameObject.
		/// </summary>
		static readonly Assembly game = typeof(Timer_Start_l1).Assembly;
		static readonly Assembly engine = typeof(GameObject).Assembly;
		/// <summary>
		/// FlattenHierarchy lets inherited public static members be found as well as instance ones,
		/// whether a setting or a show path names them.
		/// </summary>
		const BindingFlags Members = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.FlattenHierarchy;

		/// <summary>
		/// Objects are keyed by the name given in the scene file, and a later object with the same
		/// name replaces the entry, so the name then means the newer object.
		/// </summary>
		readonly Dictionary<string, GameObject> built = new Dictionary<string, GameObject>();
		readonly TextWriter output;

		ScenePlayer(TextWriter output) { this.output = output; }

		public static void Run(string text, TextWriter output)
		{
			// Numbers printed or parsed by the scripts use a dot whatever the machine's locale,
			// because this sets the current culture for the whole run.
			CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
			Engine.Output = output;
			// The world is named "scene" until a scene command renames it, and resetting also
			// clears input, GUI state and loaded prefs, and reseeds Random.
			Engine.Reset("scene");
			ScenePlayer player = new ScenePlayer(output);
			// Lines are split on '\n' only, and a trailing '\r' from Windows line ends counts as
			// whitespace, so Words drops it.
			string[] lines = text.Split('\n');
			// Lines after a script has quit are not read.
			for (int i = 0; i < lines.Length && !Engine.Quitted; i++)
			{
				try
				{
					List<string> words = Words(lines[i]);
					if (words.Count > 0) player.Do(words);
				}
				catch (Exception e)
				{
					// Any failure while parsing or running a command is rethrown with the 1-based
					// line number, while exceptions thrown inside script methods are reported by
					// Engine.Invoke instead.
					throw new SceneError(i + 1, e.Message);
				}
			}
			// Closing the batch wakes the components of any object lines at the end of the file,
			// and prefs are written at the end unless a quit has already written them.
			Engine.EndBuild();
			if (!Engine.Quitted) Engine.End();
		}

		/// <summary>
		/// Splits at whitespace, lets double quotes hold spaces and join with adjacent text, and
		/// ends the line at a '#' outside quotes. For example, add P GUIText text="Hi there" # x
		/// gives add, P, GUIText and text=Hi there.
		/// </summary>
		static List<string> Words(string line)
		{
			List<string> words = new List<string>();
			StringBuilder word = new StringBuilder();
			// any marks that a word has begun, so a pair of empty quotes still gives an empty
			// word.
			bool quoted = false, any = false;
			foreach (char ch in line)
			{
				if (quoted)
				{
					if (ch == '"') quoted = false;
					else word.Append(ch);
				}
				else if (ch == '"') quoted = any = true;
				else if (ch == '#') break;
				else if (char.IsWhiteSpace(ch))
				{
					if (any) words.Add(word.ToString());
					word.Clear();
					any = false;
				}
				else
				{
					word.Append(ch);
					any = true;
				}
			}
			if (quoted) throw new FormatException("a quote is not closed");
			if (any) words.Add(word.ToString());
			return words;
		}

		/// <summary>
		/// The count includes the command itself, so a count of 3 means the command takes 2 values,
		/// as the message says.
		/// </summary>
		static void Need(List<string> words, int count)
		{
			if (words.Count != count) throw new FormatException("'" + words[0] + "' takes " + (count - 1) + " values");
		}

		void Do(List<string> words)
		{
			string command = words[0];
			// Any command other than object, prefab or add closes the open batch first, so the
			// declared components have had Awake before a frames, press or show line acts on them.
			if (command == "object" || command == "prefab" || command == "add") Engine.BeginBuild();
			else Engine.EndBuild();
			switch (command)
			{
				case "scene":
					Need(words, 2);
					// Renaming resets the whole world, so it is allowed only before any object has
					// been built.
					if (built.Count > 0) throw new FormatException("the scene is named before the first object");
					Engine.Reset(words[1]);
					break;
				case "object":
				case "prefab":
					if (words.Count < 2) throw new FormatException("an object needs a name");
					GameObject o = new GameObject(words[1]);
					// A prefab's components are not woken and Engine skips it in frames and
					// messages, but Instantiate can copy it.
					if (command == "prefab") Engine.MakePrefab(o);
					built[words[1]] = o;
					// Each further word is member=value, and only tag, position and rotation are
					// accepted, with vectors written as x,y,z, as in position=0,1.5,0.
					foreach (string setting in words.GetRange(2, words.Count - 2))
					{
						string[] kv = Setting(setting);
						if (kv[0] == "tag") o.tag = kv[1];
						else if (kv[0] == "position") o.transform.position = (Vector3)Read(typeof(Vector3), kv[1]);
						else if (kv[0] == "rotation") o.transform.eulerAngles = (Vector3)Read(typeof(Vector3), kv[1]);
						else throw new FormatException("an object has no '" + kv[0] + "'");
					}
					break;
				case "add":
					if (words.Count < 3) throw new FormatException("'add' takes an object and a type");
					// The remaining words set the new component's public fields, or its properties
					// that have setters, through Set.
					Component c = Find(words[1]).AddComponent(TypeNamed(words[2]));
					foreach (string setting in words.GetRange(3, words.Count - 3))
					{
						string[] kv = Setting(setting);
						Set(c, kv[0], kv[1]);
					}
					break;
				case "frames":
					Need(words, 2);
					int frames = int.Parse(words[1], CultureInfo.InvariantCulture);
					// Stops early if a script quits during these frames.
					for (int i = 0; i < frames && !Engine.Quitted; i++) Engine.Step();
					break;
				case "press":
					Need(words, 2);
					// Keys go by the name the scripts ask for, and a KeyCode is matched by its
					// lower-case name, so press space answers GetKey(KeyCode.Space).
					Input.Press(words[1]);
					break;
				case "release":
					Need(words, 2);
					Input.Release(words[1]);
					break;
				case "axis":
					Need(words, 3);
					Input.SetAxis(words[1], float.Parse(words[2], CultureInfo.InvariantCulture));
					break;
				case "enter":
				case "exit":
					Need(words, 3);
					// Both objects are told, each getting the other's collider.
					string message = command == "enter" ? "OnTriggerEnter" : "OnTriggerExit";
					GameObject a = Find(words[1]), b = Find(words[2]);
					Collider ca = ColliderOf(a), cb = ColliderOf(b);
					Engine.Send(a, message, cb);
					Engine.Send(b, message, ca);
					break;
				case "hit":
					Need(words, 3);
					Hit(Find(words[1]), Find(words[2]));
					break;
				case "mouse":
					Need(words, 3);
					string[] events = { "down", "enter", "exit" };
					if (Array.IndexOf(events, words[1]) < 0) throw new FormatException("the mouse can go down, enter or exit");
					// For example, mouse down Button sends OnMouseDown, with no argument, to
					// Button's behaviours.
					Engine.Send(Find(words[2]), "OnMouse" + char.ToUpperInvariant(words[1][0]) + words[1].Substring(1), null);
					break;
				case "click":
					Need(words, 2);
					// The click is kept for the first GUI pass of the next frame.
					GUI.Click(words[1]);
					break;
				case "type":
					Need(words, 2);
					GUI.Type(words[1]);
					break;
				case "show":
					Need(words, 3);
					// For example, show Lamp Light.intensity prints "Lamp Light.intensity = 1" for
					// a Light left at its default.
					Show(Find(words[1]), words[1], words[2]);
					break;
				case "prefs":
					Need(words, 1);
					// Lists every saved key in ordinal order, taken from the prefs file or set
					// since.
					foreach (KeyValuePair<string, object> kv in PlayerPrefs.All) output.WriteLine(kv.Key + " = " + Format(kv.Value));
					break;
				default:
					throw new FormatException("unknown command '" + command + "'");
			}
		}

		/// <summary>
		/// Splits at the first '=', so a value may itself contain '=', and a word with nothing
		/// before its '=' is rejected.
		/// </summary>
		static string[] Setting(string word)
		{
			int at = word.IndexOf('=');
			if (at < 1) throw new FormatException("'" + word + "' is not member=value");
			return new[] { word.Substring(0, at), word.Substring(at + 1) };
		}

		// The object built under that name while it lives, else a live object of that name (a copy too).
		GameObject Find(string name)
		{
			GameObject o;
			// The bool test on a Unity Object is false once the object is destroyed, so a
			// destroyed built object falls back to a search by name.
			if (built.TryGetValue(name, out o) && o) return o;
			o = GameObject.Find(name);
			if (o == null) throw new FormatException("no object '" + name + "'");
			return o;
		}

		static Type TypeNamed(string name)
		{
			// Script types are matched by the full name as written, so a script inside a namespace
			// needs that namespace, while engine types get "UnityEngine." added in front.
			Type t = game.GetType(name) ?? engine.GetType("UnityEngine." + name);
			if (t == null || !typeof(Component).IsAssignableFrom(t)) throw new FormatException("unknown type '" + name + "'");
			return t;
		}

		static Collider ColliderOf(GameObject o)
		{
			// Adds a plain Collider when the object has none, so the contact messages have a
			// collider to pass.
			return o.GetComponent<Collider>() ?? (Collider)o.AddComponent(typeof(Collider));
		}

		static Collision CollisionWith(GameObject o)
		{
			return new Collision { gameObject = o, rigidbody = o.GetComponent<Rigidbody>(), collider = ColliderOf(o), transform = o.transform };
		}

		/// <summary>
		/// The first object gets OnControllerColliderHit, with its last move as the direction, if
		/// it has a CharacterController, and OnCollisionEnter otherwise. The second object gets
		/// OnCollisionEnter in both cases.
		/// </summary>
		static void Hit(GameObject a, GameObject b)
		{
			CharacterController cc = a.GetComponent<CharacterController>();
			if (cc != null)
				Engine.Send(a, "OnControllerColliderHit", new ControllerColliderHit { collider = ColliderOf(b), transform = b.transform, moveDirection = cc.lastMove });
			else
				Engine.Send(a, "OnCollisionEnter", CollisionWith(b));
			Engine.Send(b, "OnCollisionEnter", CollisionWith(a));
		}

		// A public field or property of that name.
		static MemberInfo Member(object target, string name)
		{
			// A field is tried before a property, so a property is used only when no field has
			// that name.
			return (MemberInfo)target.GetType().GetField(name, Members) ?? target.GetType().GetProperty(name, Members);
		}

		/// <summary>
		/// Converts the text with Read to the member's own type, and fails when the member is
		/// missing or is a property without a setter.
		/// </summary>
		void Set(object target, string member, string text)
		{
			MemberInfo m = Member(target, member);
			if (m is FieldInfo f) f.SetValue(target, Read(f.FieldType, text));
			else if (m is PropertyInfo p && p.CanWrite) p.SetValue(target, Read(p.PropertyType, text));
			else throw new FormatException(target.GetType().Name + " has no member '" + member + "' to set");
		}

		/// <summary>
		/// Numbers use the invariant culture, and vectors and arrays are comma lists, such as 1,2,3
		/// for a Vector3. A clip becomes a new clip bearing that name, and a GameObject or
		/// component is looked up by object name with Find.
		/// </summary>
		object Read(Type type, string text)
		{
			CultureInfo inv = CultureInfo.InvariantCulture;
			if (type == typeof(string)) return text;
			if (type == typeof(float)) return float.Parse(text, inv);
			if (type == typeof(int)) return int.Parse(text, inv);
			if (type == typeof(bool)) return bool.Parse(text);
			// Enum names must match exactly, case included.
			if (type.IsEnum) return Enum.Parse(type, text);
			if (type == typeof(Vector3) || type == typeof(Vector2))
			{
				float[] v = (float[])Read(typeof(float[]), text);
				if (v.Length != (type == typeof(Vector3) ? 3 : 2)) throw new FormatException("'" + text + "' is not a " + type.Name);
				return type == typeof(Vector3) ? (object)new Vector3(v[0], v[1], v[2]) : new Vector2(v[0], v[1]);
			}
			if (type.IsArray)
			{
				// An empty value gives an empty array rather than one empty item, and an item
				// cannot itself contain a comma.
				string[] parts = text == "" ? new string[0] : text.Split(',');
				Array a = Array.CreateInstance(type.GetElementType(), parts.Length);
				for (int i = 0; i < parts.Length; i++) a.SetValue(Read(type.GetElementType(), parts[i]), i);
				return a;
			}
			if (type == typeof(AudioClip) || type == typeof(AnimationClip))
			{
				// The clip exists only as a named object, so scripts and the reports see just its
				// name.
				UnityEngine.Object clip = (UnityEngine.Object)Activator.CreateInstance(type);
				clip.name = text;
				return clip;
			}
			if (type == typeof(GameObject)) return Find(text);
			if (typeof(Component).IsAssignableFrom(type))
			{
				// A missing component on the named object is an error here, not a null value.
				Component c = Find(text).GetComponent(type);
				if (c == null) throw new FormatException("'" + text + "' has no " + type.Name);
				return c;
			}
			throw new FormatException("a " + type.Name + " can't be set here");
		}

		/// <summary>
		/// The first part of the path names a component type. Each later part is a dictionary key
		/// when the value is a dictionary holding it, and a public field or property otherwise. A
		/// null met along the way ends the walk and prints null.
		/// </summary>
		void Show(GameObject o, string name, string path)
		{
			string[] parts = path.Split('.');
			object value = o.GetComponent(TypeNamed(parts[0]));
			if (value == null) throw new FormatException("'" + name + "' has no " + parts[0]);
			for (int i = 1; i < parts.Length; i++)
			{
				MemberInfo m = Member(value, parts[i]);
				// Keys are checked before members, so a key that shares a member's name, such as
				// Count, wins.
				if (value is IDictionary d && d.Contains(parts[i])) value = d[parts[i]];
				else if (m is FieldInfo f) value = f.GetValue(value);
				else if (m is PropertyInfo p) value = p.GetValue(value);
				else throw new FormatException(value.GetType().Name + " has no member '" + parts[i] + "'");
				if (value == null) break;
			}
			output.WriteLine(name + " " + path + " = " + Format(value));
		}

		/// <summary>
		/// Unity objects print as their name, arrays as comma-separated items, and numbers in the
		/// invariant format, so a float of 0.5 prints 0.5.
		/// </summary>
		static string Format(object value)
		{
			UnityEngine.Object unity = value as UnityEngine.Object;
			// The reference check comes first so that a destroyed object, which its bool test
			// reports as false, prints null rather than its name.
			if (!ReferenceEquals(unity, null)) return unity ? unity.name : "null";
			if (value == null) return "null";
			if (value is Array)
			{
				List<string> items = new List<string>();
				foreach (object item in (Array)value) items.Add(Format(item));
				return string.Join(", ", items);
			}
			IFormattable formattable = value as IFormattable;
			return formattable != null ? formattable.ToString(null, CultureInfo.InvariantCulture) : value.ToString();
		}
	}
}
