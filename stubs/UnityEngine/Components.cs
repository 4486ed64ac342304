// Stand-in for the engine's built-in components, kept plain: no rendering, no sound output, no
// physics engine. Animators play no clips; the host registers the events that the clips would send.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		[Serializable]
		public class ClipEvent
		{
			public string sState;
			public float fTime;
			public string sMethod;
			public object oArg;
		}

		public List<ClipEvent> lClipEvents = new List<ClipEvent>();
		// Host API: a trigger restarts the state that is playing, as a transition from any state
		// that may go to itself does.
		public bool bTriggerRestarts;
		[NonSerialized] string sState = "Idle";
		[NonSerialized] float fStateTime;
		[NonSerialized] int iEntries;
		[NonSerialized] bool bJustEntered;

		// Host API: the event that a clip of this state sends at its normalized time.
		public void AddClipEvent(string sStateName, float fNormalizedTime, string sMethod, object oArg = null)
		{
			lClipEvents.Add(new ClipEvent { sState = sStateName, fTime = fNormalizedTime, sMethod = sMethod, oArg = oArg });
		}

		void Enter(string sStateName, float fNormalizedTime)
		{
			sState = sStateName;
			fStateTime = fNormalizedTime;
			bJustEntered = true;
			iEntries++;
		}

		// A state that is playing goes on; it is entered again only once its clip has ended, as
		// after the exit time of its transition.
		public void Play(string sStateName)
		{
			if (sStateName != sState || fStateTime >= 1)
				Enter(sStateName, 0);
		}

		public void Play(string sStateName, int iLayer, float fNormalizedTime)
		{
			Enter(sStateName, fNormalizedTime);
		}

		// A trigger enters the state of that name.
		public void SetTrigger(string sName)
		{
			if (bTriggerRestarts)
				Enter(sName, 0);
			else
				Play(sName);
		}

		public void ResetTrigger(string sName) { }

		// No parameter drives a state here.
		public void SetBool(string sName, bool bValue) { }

		public void Rebind()
		{
			Enter("Idle", 0);
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int iLayer)
		{
			return new AnimatorStateInfo { sState = sState, normalizedTime = fStateTime };
		}

		internal override void OnPlayChanged(bool bInPlay)
		{
			if (bInPlay)
				Enter("Idle", 0);
		}

		// States last one second; an event fires once when its time is reached.
		internal void Advance(float fDelta)
		{
			float fFrom = fStateTime;
			bool bFromStart = bJustEntered;
			int iEntry = iEntries;
			fStateTime += fDelta;
			bJustEntered = false;
			foreach (ClipEvent ce in lClipEvents.ToArray())
			{
				if (ce.sState == sState && (ce.fTime > fFrom || (bFromStart && ce.fTime == fFrom)) && ce.fTime <= fStateTime)
				{
					Engine.SendToObject(goOwner, ce.sMethod, ce.oArg);
					if (iEntry != iEntries || bDestroyed)
						return;
				}
			}
		}
	}

	public struct AnimatorStateInfo
	{
		internal string sState;
		public float normalizedTime;

		public bool IsName(string sName) { return sName == sState; }
		public bool IsTag(string sTag) { return sTag == sState; }
	}

	public class Rigidbody2D : Behaviour
	{
		public Vector2 velocity;
		public bool isKinematic;

		public void AddForce(Vector2 v2Force)
		{
			velocity = velocity + v2Force * Time.fixedDeltaTime;
		}

		// No rotation is simulated.
		public void AddTorque(float fTorque) { }
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
	}

	public class PolygonCollider2D : Collider2D { }

	public class Collision2D
	{
		public GameObject gameObject;
	}

	public class Sprite : Object
	{
		public Rect rect;
		public Vector2 pivot;

		// A blank placeholder of the given size, pivot in the middle.
		public Sprite(string sName, float fWidth = 100, float fHeight = 100)
		{
			name = sName;
			rect = new Rect(0, 0, fWidth, fHeight);
			pivot = new Vector2(fWidth / 2, fHeight / 2);
		}
	}

	public class Material : Object
	{
		public Color color = Color.white;

		public void SetColor(string sProperty, Color c)
		{
			if (sProperty == "_Color")
				color = c;
		}
	}

	public class Renderer : Behaviour
	{
		public string sortingLayerName = "Default";
		public int sortingOrder;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class TrailRenderer : Renderer
	{
		public Material material = new Material();
	}

	public class ParticleSystem : Component
	{
		public int maxParticles = 1000;
	}

	public class AudioClip : Object
	{
		public AudioClip(string sName)
		{
			name = sName;
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool mute;
		public bool loop;
		public float time;
		[NonSerialized] public bool isPlaying;

		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public static class LayerMask
	{
		static readonly string[] LAYERS = { "Default", "Dead", "Dead 2" };

		public static int NameToLayer(string sName)
		{
			return System.Array.IndexOf(LAYERS, sName);
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public static class Screen
	{
		public static int width = 1920;
		public static int height = 1080;
	}

	// An orthographic camera of fixed size, centred on its object.
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;
		public float aspect = 16f / 9f;

		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.Objects)
				{
					Camera c = go.activeInHierarchy ? go.GetComponent<Camera>() : null;
					if (c != null && c.enabled)
						return c;
				}
				return null;
			}
		}

		public Vector3 WorldToViewportPoint(Vector3 v3World)
		{
			Vector3 v3Offset = v3World - transform.position;
			return new Vector3(v3Offset.x / (2 * orthographicSize * aspect) + 0.5f, v3Offset.y / (2 * orthographicSize) + 0.5f, v3Offset.z);
		}
	}

	// Stand-in for the device: the current activity's package manager knows no other installed app.
	public class AndroidJavaObject
	{
		protected string sName;

		public AndroidJavaObject(string sClassName)
		{
			sName = sClassName;
		}

		public T GetStatic<T>(string sField)
		{
			return (T)(object)new AndroidJavaObject(sField);
		}

		public T Call<T>(string sMethod, params object[] oArgs)
		{
			return sMethod == "getPackageManager" ? (T)(object)new AndroidJavaObject("PackageManager") : default(T);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string sClassName) : base(sClassName) { }
	}

	// Stand-in for the canvas raycast filter interface.
	public interface ICanvasRaycastFilter
	{
		bool IsRaycastLocationValid(Vector2 v2ScreenPoint, Camera cEventCamera);
	}
}
