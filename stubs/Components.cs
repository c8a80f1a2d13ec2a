// Stand-in for Unity's built-in components and their helpers (Camera, Collider, BoxCollider,
// Rigidbody, AudioSource, Animator, GUITexture, GUIText, GUI, GUILayout, Physics). No renderer,
// no sound output and no physics simulation: components hold their settings, the camera does
// the projection maths, and Physics.Raycast tests the enabled box colliders of the scene.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		/// <summary>The enabled camera tagged "MainCamera" on an active object.</summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Host.Objects)
				{
					Camera camera = go.GetComponent<Camera>();
					if (camera != null && camera.enabled && go.tag == "MainCamera" && go.activeInHierarchy)
					{
						return camera;
					}
				}
				return null;
			}
		}

		float Tangent { get { return (float)Math.Tan(fieldOfView * Math.PI / 360); } }

		float Aspect { get { return (float)Screen.width / Screen.height; } }

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 v = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			return new Vector3((v.x / (v.z * Tangent * Aspect) + 1) * 0.5f * Screen.width, (v.y / (v.z * Tangent) + 1) * 0.5f * Screen.height, v.z);
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 local = new Vector3((2 * position.x / Screen.width - 1) * Tangent * Aspect, (2 * position.y / Screen.height - 1) * Tangent, 1);
			return new Ray(transform.position, transform.rotation * local);
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
	}

	public enum ForceMode
	{
		Force,
		Impulse,
		VelocityChange,
		Acceleration
	}

	public class Rigidbody : Component
	{
		public float mass = 1;
		public float drag;
		public float angularDrag = 0.05f;
		public bool isKinematic;
		public bool useGravity = true;
		public bool freezeRotation;

		/// <summary>Nothing is simulated, so a force moves nothing.</summary>
		public void AddForceAtPosition(Vector3 force, Vector3 position, ForceMode mode)
		{
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			return Raycast(ray.origin, ray.direction, out hitInfo, maxDistance);
		}

		/// <summary>The nearest enabled box collider of an active object along the ray; a box that
		/// holds the ray's origin is not hit.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit { distance = float.MaxValue };
			Vector3 dir = direction.normalized;
			foreach (GameObject go in Host.Objects)
			{
				if (!go.activeInHierarchy)
				{
					continue;
				}
				foreach (Component c in go.mComponents)
				{
					if (c is BoxCollider box && !box.mDestroyed && box.enabled && Hit(box, origin, dir, maxDistance, out float distance) && distance < hitInfo.distance)
					{
						hitInfo = new RaycastHit { collider = box, distance = distance };
					}
				}
			}
			return hitInfo.collider != null;
		}

		static bool Hit(BoxCollider box, Vector3 origin, Vector3 direction, float maxDistance, out float distance)
		{
			Quaternion inverse = Quaternion.Inverse(box.transform.rotation);
			Vector3 o = inverse * (origin - (box.transform.position + box.transform.rotation * box.center));
			Vector3 d = inverse * direction;
			float[] from = { o.x, o.y, o.z }, way = { d.x, d.y, d.z }, half = { box.size.x / 2, box.size.y / 2, box.size.z / 2 };
			distance = 0;
			if (Math.Abs(o.x) < half[0] && Math.Abs(o.y) < half[1] && Math.Abs(o.z) < half[2])
			{
				return false;
			}
			float far = maxDistance;
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(way[i]) < 1e-8f)
				{
					if (Math.Abs(from[i]) > half[i])
					{
						return false;
					}
					continue;
				}
				float t1 = (-half[i] - from[i]) / way[i], t2 = (half[i] - from[i]) / way[i];
				distance = Math.Max(distance, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			return distance <= far;
		}
	}

	public class AudioClip : Object
	{
		public AudioClip(string name)
		{
			this.name = name;
		}
	}

	public class AudioSource : Behaviour
	{
		[SerializeField] AudioClip mClip;

		[NonSerialized] bool mPlaying;

		/// <summary>Assigning a clip stops the one playing.</summary>
		public AudioClip clip { get { return mClip; } set { mClip = value; mPlaying = false; } }

		public bool isPlaying { get { return mPlaying; } }

		public void Play()
		{
			mPlaying = true;
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class Animator : Behaviour
	{
		[NonSerialized] readonly Dictionary<string, bool> mBools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value)
		{
			mBools[name] = value;
		}

		public bool GetBool(string name)
		{
			return mBools.TryGetValue(name, out bool value) && value;
		}
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class Font : Object
	{
	}

	[Serializable]
	public class GUIStyle
	{
		public Font font;
	}

	/// <summary>A screen-space picture: drawn nowhere, it keeps its colour and its pixel rectangle.</summary>
	public class GUITexture : Behaviour
	{
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;

		/// <summary>Whether the screen point (origin bottom left) lies in pixelInset.</summary>
		public bool HitTest(Vector3 screenPosition)
		{
			return pixelInset.Contains(screenPosition);
		}
	}

	public class GUIText : Behaviour
	{
		public string text = "";
	}

	public static class GUI
	{
		public static int depth;
		public static Color color;
	}

	public static class GUILayout
	{
		/// <summary>Keeps the label among the ones drawn this frame, for the host to read.</summary>
		public static void Label(string text)
		{
			Host.Labels.Add(text);
		}
	}
}
