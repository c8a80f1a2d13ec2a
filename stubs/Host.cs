// The host's part of the engine stand-in: what Unity's player does around the scripts. It keeps
// the scene's objects, registers levels by build index and name with a builder that makes their
// objects, makes prefabs, takes the input of the next frame and the screen size, runs frames in
// Unity's order, keeps the labels drawn and the lines written, and resets everything between
// runs. Used by example/ and the tests; the game's scripts never call it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		public const float FrameTime = 0.02f;

		static readonly List<GameObject> sObjects = new List<GameObject>();
		static readonly Dictionary<string, (int index, Action build)> sLevels = new Dictionary<string, (int, Action)>();
		static readonly List<(MonoBehaviour target, string method, double at, int frame)> sInvokes = new List<(MonoBehaviour, string, double, int)>();
		static readonly List<Coroutine> sRoutines = new List<Coroutine>();
		static readonly List<GameObject> sPendingDestroy = new List<GameObject>();
		static readonly Queue<(string target, string method, string message)> sMessages = new Queue<(string, string, string)>();
		static readonly Dictionary<(Type, string), MethodInfo> sMethods = new Dictionary<(Type, string), MethodInfo>();
		static bool sBuilding;
		static bool sMakingPrefab;
		static int sFrame;

		internal static double sTime;
		internal static Vector3 sMousePosition;
		internal static bool sMouseDown, sMouseHeld, sMouseUp;
		internal static readonly HashSet<KeyCode> sKeysDown = new HashSet<KeyCode>();
		internal static int sScreenWidth = 1024, sScreenHeight = 768;
		internal static int sLoadedLevel;
		internal static string sLoadedLevelName = string.Empty;
		internal static string sPendingLevel;
		internal static readonly Dictionary<string, Object> sResources = new Dictionary<string, Object>();

		/// <summary>Where PlayerPrefs are kept: a file in the working folder unless set.</summary>
		public static string PrefsPath = "playerprefs.json";
		/// <summary>Whether written lines also go to standard output.</summary>
		public static bool Echo = true;
		public static bool HasQuit;
		public static readonly List<string> Labels = new List<string>();
		public static readonly List<string> Output = new List<string>();
		public static readonly List<string> Errors = new List<string>();

		/// <summary>The scene's objects in the order they were made.</summary>
		public static IReadOnlyList<GameObject> Objects { get { return sObjects; } }

		#region The host's calls
		public static void RegisterLevel(int index, string name, Action build)
		{
			sLevels[name] = (index, build);
		}

		public static void AddResource(string path, Object asset)
		{
			sResources[path] = asset;
		}

		/// <summary>Builds objects that stay outside the scene: Find does not see them and they get no
		/// messages until Instantiate clones them.</summary>
		public static GameObject MakePrefab(Func<GameObject> build)
		{
			sMakingPrefab = true;
			try
			{
				return build();
			}
			finally
			{
				sMakingPrefab = false;
			}
		}

		/// <summary>Loads the level registered at build index 0 at once.</summary>
		public static void Boot()
		{
			LoadLevelNow(sLevels.First(l => l.Value.index == 0).Key);
		}

		public static void SetScreen(int width, int height)
		{
			sScreenWidth = width;
			sScreenHeight = height;
		}

		/// <summary>The mouse (or the one touch) for the next frame.</summary>
		public static void SetMouse(float x, float y, bool down, bool held, bool up)
		{
			sMousePosition = new Vector3(x, y, 0);
			sMouseDown = down;
			sMouseHeld = held;
			sMouseUp = up;
		}

		/// <summary>A key pressed in the next frame.</summary>
		public static void PressKey(KeyCode key)
		{
			sKeysDown.Add(key);
		}

		/// <summary>A message from outside the player (a native plug-in's answer), delivered by
		/// SendMessage at the start of the next frame.</summary>
		public static void UnitySendMessage(string objectName, string methodName, string message)
		{
			sMessages.Enqueue((objectName, methodName, message));
		}

		public static void Frames(int count)
		{
			for (int i = 0; i < count && !HasQuit; i++)
			{
				Frame();
			}
		}

		public static void Run(float seconds)
		{
			Frames((int)Math.Round(seconds / FrameTime));
		}

		/// <summary>Forgets every object, level, resource, time, input and the prefs in memory; the
		/// prefs file goes too unless kept, as for a restart of the player.</summary>
		public static void Reset(bool keepPrefs)
		{
			foreach (GameObject go in sObjects)
			{
				go.mDestroyed = true;
				go.mComponents.ForEach(c => c.mDestroyed = true);
			}
			sObjects.Clear();
			sLevels.Clear();
			sResources.Clear();
			sInvokes.Clear();
			sRoutines.Clear();
			sPendingDestroy.Clear();
			sMessages.Clear();
			sKeysDown.Clear();
			Labels.Clear();
			Output.Clear();
			Errors.Clear();
			sTime = 0;
			sFrame = 0;
			sPendingLevel = null;
			sLoadedLevel = 0;
			sLoadedLevelName = string.Empty;
			HasQuit = false;
			AudioListener.volume = 1;
			SetMouse(0, 0, false, false, false);
			SetScreen(1024, 768);
			if (!keepPrefs && File.Exists(PrefsPath))
			{
				File.Delete(PrefsPath);
			}
			PlayerPrefs.Forget();
		}

		public static void Write(string line)
		{
			Output.Add(line);
			if (Echo)
			{
				Console.WriteLine(line);
			}
		}
		#endregion

		#region A frame
		/// <summary>Start where due, Update, due Invoke calls and coroutine steps, OnGUI; then
		/// pending Destroy and a pending level load. Time then moves on one step.</summary>
		public static void Frame()
		{
			sFrame++;
			while (sMessages.Count > 0)
			{
				var m = sMessages.Dequeue();
				GameObject.Find(m.target)?.SendMessage(m.method, m.message);
			}
			List<MonoBehaviour> behaviours = Live().ToList();
			foreach (MonoBehaviour b in behaviours)
			{
				if (Runs(b) && !b.mStarted && b.mBornFrame < sFrame)
				{
					b.mStarted = true;
					Call(b, "Start", null);
				}
			}
			foreach (MonoBehaviour b in behaviours)
			{
				if (Runs(b) && b.mStarted)
				{
					Call(b, "Update", null);
				}
			}
			foreach (var invoke in sInvokes.ToList())
			{
				if (invoke.target.mDestroyed)
				{
					sInvokes.Remove(invoke);
				}
				else if (sTime >= invoke.at - 1e-6 && sFrame > invoke.frame)
				{
					sInvokes.Remove(invoke);
					Call(invoke.target, invoke.method, null);
				}
			}
			foreach (Coroutine routine in sRoutines.ToList())
			{
				if (routine.mOwner.mDestroyed)
				{
					sRoutines.Remove(routine);
				}
				else if (sTime >= routine.mResumeAt - 1e-6 && sFrame >= routine.mResumeFrame)
				{
					Step(routine);
				}
			}
			Labels.Clear();
			foreach (MonoBehaviour b in behaviours)
			{
				if (Runs(b) && b.mStarted)
				{
					Call(b, "OnGUI", null);
				}
			}
			foreach (GameObject go in sPendingDestroy.ToList())
			{
				DestroyTree(go);
			}
			sPendingDestroy.Clear();
			if (sPendingLevel != null)
			{
				LoadLevelNow(sPendingLevel);
			}
			sTime += FrameTime;
			sMouseDown = sMouseUp = sMouseHeld = false;
			sKeysDown.Clear();
		}

		static IEnumerable<MonoBehaviour> Live()
		{
			foreach (GameObject go in sObjects)
			{
				foreach (Component c in go.mComponents)
				{
					if (c is MonoBehaviour b)
					{
						yield return b;
					}
				}
			}
		}

		static bool Runs(MonoBehaviour b)
		{
			return !b.mDestroyed && b.mAwoken && b.enabled && b.gameObject.activeInHierarchy;
		}

		static void LoadLevelNow(string name)
		{
			sPendingLevel = null;
			if (!sLevels.TryGetValue(name, out var level))
			{
				LogError("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.", null);
				return;
			}
			foreach (GameObject go in sObjects.ToList())
			{
				if (go.transform.parent == null && !go.mKeep && !go.mDestroyed)
				{
					DestroyTree(go);
				}
			}
			sLoadedLevel = level.index;
			sLoadedLevelName = name;
			int first = sObjects.Count;
			sBuilding = true;
			try
			{
				level.build();
			}
			finally
			{
				sBuilding = false;
			}
			foreach (GameObject go in sObjects.Skip(first).ToList())
			{
				AwakenTree(go);
			}
		}
		#endregion

		#region Objects
		internal static void Register(GameObject go)
		{
			if (!sMakingPrefab)
			{
				go.mInScene = true;
				sObjects.Add(go);
			}
		}

		/// <summary>Awake for every behaviour not yet awake on this active object and its active
		/// children, unless a scene is being built or the object is a prefab.</summary>
		internal static void AwakenTree(GameObject go)
		{
			if (sBuilding || !go.mInScene || !go.activeInHierarchy)
			{
				return;
			}
			foreach (Component c in go.mComponents.ToList())
			{
				if (c is MonoBehaviour b && !b.mAwoken && !b.mDestroyed && go.activeInHierarchy)
				{
					b.mAwoken = true;
					b.mBornFrame = sFrame;
					Call(b, "Awake", null);
				}
			}
			foreach (Transform child in go.transform.mChildren.ToList())
			{
				AwakenTree(child.gameObject);
			}
		}

		/// <summary>The game destroys whole objects only.</summary>
		internal static void Destroy(Object obj, bool immediate)
		{
			GameObject go = (GameObject)obj;
			if (immediate)
			{
				DestroyTree(go);
			}
			else if (!sPendingDestroy.Contains(go))
			{
				sPendingDestroy.Add(go);
			}
		}

		static void DestroyTree(GameObject go)
		{
			if (go.mDestroyed)
			{
				return;
			}
			foreach (Transform child in go.transform.mChildren.ToList())
			{
				DestroyTree(child.gameObject);
			}
			foreach (Component c in go.mComponents)
			{
				if (c is MonoBehaviour b && b.mAwoken)
				{
					Call(b, "OnDestroy", null);
				}
				c.mDestroyed = true;
			}
			go.mDestroyed = true;
			go.transform.parent = null;
			sObjects.Remove(go);
		}

		/// <summary>Clones the original's hierarchy into the scene, each component field by field
		/// (public and SerializeField ones, as Unity copies them); references to objects inside the
		/// original point at their clones. The clones then wake.</summary>
		internal static Object Clone(Object original)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			bool building = sBuilding;
			sBuilding = true;
			GameObject copy;
			try
			{
				copy = CloneTree(source, map);
				foreach (var pair in map.ToList())
				{
					if (pair.Key is Component from)
					{
						CopyFields(from, pair.Value, from.GetType(), typeof(Component), map);
					}
				}
			}
			finally
			{
				sBuilding = building;
			}
			copy.name = source.name + "(Clone)";
			AwakenTree(copy);
			return map[original];
		}

		static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(source.name) { tag = source.tag, mActiveSelf = source.mActiveSelf };
			map[source] = copy;
			map[source.transform] = copy.transform;
			foreach (Component c in source.mComponents.Skip(1))
			{
				map[c] = copy.Attach((Component)Activator.CreateInstance(c.GetType(), true));
			}
			foreach (Transform child in source.transform.mChildren)
			{
				CloneTree(child.gameObject, map).transform.parent = copy.transform;
			}
			return copy;
		}

		static void CopyFields(object from, object to, Type type, Type stop, Dictionary<Object, Object> map)
		{
			for (Type t = type; t != null && t != stop; t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					bool serialized = f.IsPublic || f.IsDefined(typeof(SerializeField), false);
					if (serialized && (f.Attributes & FieldAttributes.NotSerialized) == 0 && !f.IsInitOnly && !typeof(Delegate).IsAssignableFrom(f.FieldType))
					{
						f.SetValue(to, CopyValue(f.GetValue(from), map));
					}
				}
			}
		}

		static object CopyValue(object value, Dictionary<Object, Object> map)
		{
			switch (value)
			{
				case null:
					return null;
				case Object o:
					return map.TryGetValue(o, out Object clone) ? clone : o;
				case Array array:
					Array arrayCopy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
					for (int i = 0; i < array.Length; i++)
					{
						arrayCopy.SetValue(CopyValue(array.GetValue(i), map), i);
					}
					return arrayCopy;
				case IList list when value.GetType().IsGenericType:
					IList listCopy = (IList)Activator.CreateInstance(value.GetType());
					foreach (object item in list)
					{
						listCopy.Add(CopyValue(item, map));
					}
					return listCopy;
			}
			Type type = value.GetType();
			if (type.IsValueType || type == typeof(string) || (type.Attributes & TypeAttributes.Serializable) == 0 || type.Namespace == "System.Collections.Generic")
			{
				return value;
			}
			object copy = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(type);
			CopyFields(value, copy, type, null, map);
			return copy;
		}
		#endregion

		#region Calls, Invoke and coroutines
		/// <summary>Calls a method by name as Unity's messages do: the most derived one, private
		/// ones included, with the value when it takes one. An exception is logged and the frame
		/// goes on, as in Unity.</summary>
		internal static void Call(MonoBehaviour b, string name, object value)
		{
			if (b == null)
			{
				return;
			}
			MethodInfo method = Method(b.GetType(), name);
			if (method == null)
			{
				return;
			}
			try
			{
				method.Invoke(b, method.GetParameters().Length == 0 ? null : new[] { value });
			}
			catch (TargetInvocationException e)
			{
				LogError(e.InnerException.GetType().Name + ": " + e.InnerException.Message, e.InnerException);
			}
		}

		/// <summary>An error as Unity's console shows it; the tests fail on any.</summary>
		static void LogError(string line, Exception e)
		{
			Errors.Add(e == null ? line : e.ToString());
			Write(line);
		}

		static MethodInfo Method(Type type, string name)
		{
			if (!sMethods.TryGetValue((type, name), out MethodInfo found))
			{
				for (Type t = type; found == null && t != typeof(MonoBehaviour); t = t.BaseType)
				{
					found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
				}
				sMethods[(type, name)] = found;
			}
			return found;
		}

		internal static void AddInvoke(MonoBehaviour target, string method, float delay)
		{
			sInvokes.Add((target, method, sTime + delay, sFrame));
		}

		/// <summary>Runs the routine to its first yield at once; later steps come in the frames.</summary>
		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine { mOwner = owner, mRoutine = routine };
			sRoutines.Add(coroutine);
			Step(coroutine);
			return coroutine;
		}

		static void Step(Coroutine routine)
		{
			bool more;
			try
			{
				more = routine.mRoutine.MoveNext();
			}
			catch (Exception e)
			{
				LogError(e.GetType().Name + ": " + e.Message, e);
				more = false;
			}
			if (!more)
			{
				sRoutines.Remove(routine);
				return;
			}
			WaitForSeconds wait = routine.mRoutine.Current as WaitForSeconds;
			routine.mResumeAt = sTime + (wait == null ? 0 : wait.mSeconds);
			routine.mResumeFrame = sFrame + 1;
		}
		#endregion
	}
}
