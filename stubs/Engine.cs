// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
// Behaviour, MonoBehaviour, Transform and the coroutine yields). Unity does not run here; Host
// calls these scripts in Unity's order. Only the members the game's scripts call are here.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Imitates Unity's object model: a destroyed object compares equal to null, and each
	/// GameObject's constructor registers it with Host, which runs Awake, messages, cloning and
	/// destruction.
	/// </summary>
	public class Object
	{
		[NonSerialized] internal bool mDestroyed;

		public virtual string name { get; set; }

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = IsNull(a), bNull = IsNull(b);
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return other is Object o ? this == o : other == null && IsNull(this);
		}

		public override int GetHashCode()
		{
			return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
		}

		static bool IsNull(Object o)
		{
			return ReferenceEquals(o, null) || o.mDestroyed;
		}

		public static void Destroy(Object obj)
		{
			// A component passed here fails the cast to GameObject in Host.Destroy, unlike Unity,
			// which destroys just that component.
			Host.Destroy(obj, false);
		}

		public static void DestroyImmediate(Object obj)
		{
			Host.Destroy(obj, true);
		}

		public static void DontDestroyOnLoad(Object obj)
		{
			GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
			if (go != null)
			{
				go.transform.root.gameObject.mKeep = true;
			}
		}

		public static Object Instantiate(Object original)
		{
			return Host.Clone(original);
		}
	}

	public sealed class GameObject : Object
	{
		[NonSerialized] internal readonly List<Component> mComponents = new List<Component>();
		[NonSerialized] internal bool mActiveSelf = true;
		[NonSerialized] internal bool mKeep;
		[NonSerialized] internal bool mInScene;
		string mName;

		public string tag = "Untagged";

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name)
		{
			mName = name;
			Attach(new Transform());
			Host.Register(this);
		}

		public override string name { get { return mName; } set { mName = value; } }

		public Transform transform { get { return (Transform)mComponents[0]; } }

		public bool activeSelf { get { return mActiveSelf; } }

		public bool activeInHierarchy
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
				{
					if (!t.gameObject.mActiveSelf)
					{
						return false;
					}
				}
				return !mDestroyed;
			}
		}

		/// <summary>The old Unity property: reads activeInHierarchy, writes through SetActive.</summary>
		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

		/// <summary>Showing wakes what has not woken yet; hiding sends OnDisable to what was running.</summary>
		public void SetActive(bool value)
		{
			if (!value && activeInHierarchy)
			{
				foreach (MonoBehaviour b in GetComponentsInChildren<MonoBehaviour>())
				{
					if (b.mAwoken && b.enabled)
					{
						Host.Call(b, "OnDisable", null);
					}
				}
			}
			mActiveSelf = value;
			if (value)
			{
				// Activation here only runs Awake where it has not yet run, while Unity would also
				// send OnEnable.
				Host.AwakenTree(this);
			}
		}

		internal Component Attach(Component component)
		{
			component.mGameObject = this;
			mComponents.Add(component);
			return component;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			Component component = Attach((Component)Activator.CreateInstance(type, true));
			Host.AwakenTree(this);
			return component;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in mComponents)
			{
				if (c is T found && !c.mDestroyed)
				{
					return found;
				}
			}
			return default(T);
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive = false)
		{
			List<T> found = new List<T>();
			Collect(found, includeInactive);
			return found.ToArray();
		}

		void Collect<T>(List<T> found, bool includeInactive)
		{
			if (!includeInactive && !activeInHierarchy)
			{
				return;
			}
			foreach (Component c in mComponents)
			{
				if (c is T t)
				{
					found.Add(t);
				}
			}
			foreach (Transform child in transform.mChildren)
			{
				child.gameObject.Collect(found, includeInactive);
			}
		}

		/// <summary>Calls the named method, private ones too, on every behaviour of an active object.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			// When no behaviour has the method, nothing happens here, unlike Unity, whose default
			// SendMessage option logs an error for a message with no receiver.
			if (!activeInHierarchy)
			{
				return;
			}
			foreach (Component c in mComponents.ToArray())
			{
				if (c is MonoBehaviour b && !b.mDestroyed)
				{
					Host.Call(b, methodName, value);
				}
			}
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject go in Host.Objects)
			{
				if (go.name == name && go.activeInHierarchy)
				{
					return go;
				}
			}
			return null;
		}
	}

	public class Component : Object
	{
		[NonSerialized] internal GameObject mGameObject;

		public GameObject gameObject { get { return mGameObject; } }

		public Transform transform { get { return mGameObject.transform; } }

		public override string name { get { return mGameObject.name; } set { mGameObject.name = value; } }

		public string tag { get { return mGameObject.tag; } set { mGameObject.tag = value; } }

		public T GetComponent<T>()
		{
			return mGameObject.GetComponent<T>();
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive = false)
		{
			return mGameObject.GetComponentsInChildren<T>(includeInactive);
		}
	}

	public class Behaviour : Component
	{
		[SerializeField] bool m_Enabled = true;

		/// <summary>
		/// Setting enabled only stores the flag, while Unity would also send OnEnable or OnDisable.
		/// </summary>
		public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }
	}

	public class MonoBehaviour : Behaviour
	{
		[NonSerialized] internal bool mAwoken;
		[NonSerialized] internal bool mStarted;
		[NonSerialized] internal int mBornFrame;

		public void Invoke(string methodName, float time)
		{
			Host.AddInvoke(this, methodName, time);
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Host.StartCoroutine(this, routine);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	/// <summary>
	/// Position and rotation are world values; a parent only groups its children (they do not
	/// follow it), which is all the game's hierarchies need.
	/// </summary>
	public class Transform : Component
	{
		[NonSerialized] internal Transform mParent;
		[NonSerialized] internal readonly List<Transform> mChildren = new List<Transform>();

		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }

		public Vector3 right { get { return rotation * Vector3.right; } }

		public int childCount { get { return mChildren.Count; } }

		public Transform GetChild(int index)
		{
			return mChildren[index];
		}

		public Transform parent
		{
			get { return mParent; }
			set
			{
				mParent?.mChildren.Remove(this);
				mParent = value;
				value?.mChildren.Add(this);
			}
		}

		public Transform root { get { return mParent == null ? this : mParent.root; } }

		public void Translate(float x, float y, float z)
		{
			position += rotation * new Vector3(x, y, z);
		}

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion turn = Quaternion.AngleAxis(angle, axis);
			position = point + turn * (position - point);
			rotation = turn * rotation;
		}
	}

	public sealed class Coroutine
	{
		internal IEnumerator mRoutine;
		internal MonoBehaviour mOwner;
		internal double mResumeAt;
		internal int mResumeFrame;
	}

	public sealed class WaitForSeconds
	{
		internal readonly float mSeconds;

		public WaitForSeconds(float seconds)
		{
			mSeconds = seconds;
		}
	}

	public sealed class WaitForFixedUpdate
	{
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute
	{
	}
}
