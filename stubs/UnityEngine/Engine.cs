// Stand-in for the engine's player loop, kept plain: the host registers scenes, sets the input and
// steps frames; the messages go to the game's scripts in the engine's order, and Instantiate copies
// object trees as the engine does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static bool bQuit;

		static List<GameObject> lObjects = new List<GameObject>();
		static List<Component> lComponents = new List<Component>();
		static List<KeyValuePair<Object, float>> lDestroys = new List<KeyValuePair<Object, float>>();
		static Dictionary<string, Action> dictScenes = new Dictionary<string, Action>();
		static Dictionary<string, MethodInfo> dictMethods = new Dictionary<string, MethodInfo>();
		static int iSuppress;
		static float fFixedTime;
		static string sPendingScene;
		static AsyncOperation aoPending;
		internal static string sActiveScene = string.Empty;

		// Host API: scenes, frames, prefabs and lookups.
		public static void Reset()
		{
			foreach (GameObject go in lObjects.ToArray())
				DestroyNow(go);
			lObjects.Clear();
			lComponents.Clear();
			lDestroys.Clear();
			dictScenes.Clear();
			iSuppress = 0;
			fFixedTime = 0;
			sPendingScene = null;
			sActiveScene = string.Empty;
			bQuit = false;
			Time.Reset();
			Input.Clear();
			Social.Active = null;
			AudioListener.volume = 1;
		}

		public static void RegisterScene(string sName, Action build)
		{
			dictScenes[sName] = build;
		}

		public static void LoadFirstScene(string sName)
		{
			LoadScene(sName);
		}

		// Marks a tree that the host built as an asset: it is in no scene and never runs.
		public static void MakePrefab(GameObject go)
		{
			go.bAsset = true;
			lObjects.Remove(go);
			foreach (Component c in go.lComponents)
				lComponents.Remove(c);
			foreach (Transform t in go.tTransform.lChildren)
				MakePrefab(t.goOwner);
		}

		public static IEnumerable<GameObject> Objects
		{
			get { return lObjects.ToArray(); }
		}

		public static GameObject Find(string sName)
		{
			foreach (GameObject go in lObjects)
				if (go.name == sName && !go.bDestroyed && go.activeInHierarchy)
					return go;
			return null;
		}

		public static void Step(float fSeconds)
		{
			if (sPendingScene != null)
			{
				string sName = sPendingScene;
				sPendingScene = null;
				LoadScene(sName);
				aoPending.isDone = true;
			}

			Time.unscaledDeltaTime = fSeconds;
			Time.realtimeSinceStartup += fSeconds;
			float fScaled = fSeconds * Time.timeScale;
			fFixedTime += fScaled;
			// Every fixed step that the scaled time calls for is run, however many there are,
			// while the engine caps the time of one frame at Time.maximumDeltaTime, a third of a
			// second by default.
			while (fFixedTime >= Time.fixedDeltaTime)
			{
				fFixedTime -= Time.fixedDeltaTime;
				Time.deltaTime = Time.fixedDeltaTime;
				Send("Start", true);
				Send("FixedUpdate", false);
				foreach (Component c in lComponents.ToArray())
				{
					Rigidbody2D rb = c as Rigidbody2D;
					// Bodies move by their velocity alone, with no gravity, drag, collisions or
					// collision and trigger messages, while the engine's default dynamic 2D body
					// also falls under gravity.
					if (rb != null && rb.goOwner.activeInHierarchy && !rb.isKinematic)
						rb.transform.position = rb.transform.position + (Vector3)rb.velocity * Time.fixedDeltaTime;
				}
			}
			Time.deltaTime = fScaled;
			Time.time += fScaled;
			Send("Start", true);
			// No LateUpdate message is sent here, though the engine calls LateUpdate on each
			// enabled script after every Update.
			Send("Update", false);
			RunInvokes();
			foreach (Component c in lComponents.ToArray())
			{
				Animator a = c as Animator;
				if (a != null && a.bInPlay && !a.bDestroyed)
					a.Advance(fScaled);
			}
			// OnGUI runs once per frame here, while the engine calls it once for each GUI event,
			// which is at least a layout and a repaint pass per frame.
			Send("OnGUI", false);
			foreach (KeyValuePair<Object, float> kv in lDestroys.ToArray())
			{
				if (kv.Value <= Time.time)
				{
					lDestroys.Remove(kv);
					DestroyNow(kv.Key);
				}
			}
			Input.Clear();
		}

		// Calls a message on every behaviour in play; Start once, the others after it.
		static void Send(string sMessage, bool bStart)
		{
			foreach (Component c in lComponents.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb == null || !mb.bInPlay || mb.bDestroyed || mb.bStarted != !bStart)
					continue;
				if (bStart)
					mb.bStarted = true;
				Call(mb, sMessage);
			}
		}

		static void RunInvokes()
		{
			for (int iGuard = 0; iGuard < 1000; iGuard++)
			{
				MonoBehaviour mbNext = null;
				MonoBehaviour.Invocation invNext = null;
				foreach (Component c in lComponents)
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb == null || mb.bDestroyed)
						continue;
					foreach (MonoBehaviour.Invocation inv in mb.lInvokes)
					{
						if (inv.fDue <= Time.time && (invNext == null || inv.fDue < invNext.fDue))
						{
							mbNext = mb;
							invNext = inv;
						}
					}
				}
				if (invNext == null)
					return;
				if (invNext.fRepeat > 0)
					invNext.fDue += invNext.fRepeat;
				else
					mbNext.lInvokes.Remove(invNext);
				Call(mbNext, invNext.sMethod);
			}
		}

		// Finds a method by name on the most derived class that declares it, private ones included.
		static MethodInfo FindMethod(Type t, string sName, int iParameters)
		{
			string sKey = t.FullName + "." + sName + "/" + iParameters;
			MethodInfo mi;
			if (dictMethods.TryGetValue(sKey, out mi))
				return mi;
			for (Type u = t; mi == null && u != null && u != typeof(MonoBehaviour); u = u.BaseType)
				foreach (MethodInfo m in u.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
					if (m.Name == sName && m.GetParameters().Length == iParameters)
						mi = m;
			dictMethods[sKey] = mi;
			return mi;
		}

		// An exception in one message is logged and the frame goes on.
		internal static bool Call(Object oTarget, string sMethod, params object[] oArgs)
		{
			MethodInfo mi = FindMethod(oTarget.GetType(), sMethod, oArgs.Length);
			if (mi == null)
				return false;
			try
			{
				mi.Invoke(oTarget, oArgs);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
			}
			return true;
		}

		// Sends a method to every script on the object, as animation events do.
		internal static void SendToObject(GameObject go, string sMethod, object oArg)
		{
			foreach (Component c in go.lComponents.ToArray())
				if (c is MonoBehaviour && !c.bDestroyed)
					Call(c, sMethod, oArg == null ? new object[0] : new object[] { oArg });
		}

		internal static void Register(GameObject go)
		{
			lObjects.Add(go);
			lComponents.Add(go.tTransform);
		}

		internal static Component AddComponent(GameObject go, Type t)
		{
			Component c = (Component)Activator.CreateInstance(t, true);
			c.goOwner = go;
			go.lComponents.Add(c);
			if (!go.bAsset)
			{
				lComponents.Add(c);
				Refresh(go);
			}
			return c;
		}

		// Brings the behaviours of a tree into play or out of it: Awake on first activation, then
		// OnEnable and OnDisable as the objects and scripts turn on and off.
		internal static void Refresh(GameObject go)
		{
			if (iSuppress > 0 || go.bAsset || go.bDestroyed)
				return;
			bool bActive = go.activeInHierarchy;
			foreach (Component c in go.lComponents.ToArray())
			{
				if (go.bDestroyed)
					return;
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null && bActive && !mb.bAwoken)
				{
					mb.bAwoken = true;
					Call(mb, "Awake");
				}
				Behaviour b = c as Behaviour;
				if (b == null || b.bDestroyed)
					continue;
				bool bInPlay = bActive && b.enabled && (mb == null || mb.bAwoken);
				if (bInPlay != b.bInPlay)
				{
					b.bInPlay = bInPlay;
					if (mb != null)
						Call(mb, bInPlay ? "OnEnable" : "OnDisable");
					else
						b.OnPlayChanged(bInPlay);
				}
			}
			foreach (Transform t in go.tTransform.lChildren.ToArray())
				Refresh(t.goOwner);
		}

		internal static void Destroy(Object o, float fDelay)
		{
			if (!Object.IsNull(o))
				lDestroys.Add(new KeyValuePair<Object, float>(o, Time.time + fDelay));
		}

		internal static void DestroyNow(Object o)
		{
			if (Object.IsNull(o))
				return;
			GameObject go = o as GameObject;
			if (go == null)
			{
				Component c = (Component)o;
				Behaviour b = c as Behaviour;
				if (b != null && b.bInPlay)
				{
					b.bInPlay = false;
					if (b is MonoBehaviour)
						Call(b, "OnDisable");
				}
				c.bDestroyed = true;
				c.goOwner.lComponents.Remove(c);
				lComponents.Remove(c);
				SendOnDestroy(c);
				return;
			}
			if (go.bActiveSelf)
			{
				go.bActiveSelf = false;
				Refresh(go);
			}
			if (go.tTransform.tParent != null)
				go.tTransform.tParent.lChildren.Remove(go.tTransform);
			MarkDestroyed(go);
		}

		static void MarkDestroyed(GameObject go)
		{
			go.bDestroyed = true;
			lObjects.Remove(go);
			foreach (Component c in go.lComponents)
			{
				c.bDestroyed = true;
				lComponents.Remove(c);
				SendOnDestroy(c);
			}
			foreach (Transform t in go.tTransform.lChildren)
				MarkDestroyed(t.goOwner);
		}

		// OnDestroy goes to the scripts that have been awake.
		static void SendOnDestroy(Component c)
		{
			if (c is MonoBehaviour && ((MonoBehaviour)c).bAwoken)
				Call(c, "OnDestroy");
		}

		internal static AsyncOperation LoadSceneAsync(string sName)
		{
			sPendingScene = sName;
			aoPending = new AsyncOperation();
			return aoPending;
		}

		// Loading destroys every object not kept by DontDestroyOnLoad and builds the named scene.
		static void LoadScene(string sName)
		{
			foreach (GameObject go in lObjects.ToArray())
				if (go.tTransform.tParent == null && !go.bPersistent)
					DestroyNow(go);
			sActiveScene = sName;
			iSuppress++;
			dictScenes[sName]();
			iSuppress--;
			foreach (GameObject go in lObjects.ToArray())
				if (go.tTransform.tParent == null)
					Refresh(go);
		}

		// Copies a whole tree; references into the tree point at the copies, others stay.
		internal static Object Instantiate(Object oOriginal, Vector3? v3Position, Quaternion? qRotation)
		{
			GameObject goSource = oOriginal is Component ? ((Component)oOriginal).gameObject : (GameObject)oOriginal;
			goSource.Check();
			Dictionary<Object, Object> dictMap = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			iSuppress++;
			GameObject goCopy = CopyTree(goSource, dictMap);
			foreach (KeyValuePair<Object, Object> kv in dictMap)
				if (kv.Key is Component)
					CopyFields(kv.Key, kv.Value, dictMap);
			goCopy.name = goSource.name + "(Clone)";
			goCopy.tTransform.localPosition = v3Position ?? goSource.tTransform.position;
			goCopy.tTransform.localRotation = qRotation ?? goSource.tTransform.rotation;
			iSuppress--;
			Refresh(goCopy);
			return oOriginal is Component ? dictMap[oOriginal] : goCopy;
		}

		static GameObject CopyTree(GameObject goSource, Dictionary<Object, Object> dictMap)
		{
			GameObject goCopy = new GameObject(goSource.name);
			goCopy.layer = goSource.layer;
			goCopy.bActiveSelf = goSource.bActiveSelf;
			dictMap[goSource] = goCopy;
			dictMap[goSource.tTransform] = goCopy.tTransform;
			foreach (Component c in goSource.lComponents)
				if (!(c is Transform))
					dictMap[c] = AddComponent(goCopy, c.GetType());
			foreach (Transform t in goSource.tTransform.lChildren)
			{
				GameObject goChild = CopyTree(t.goOwner, dictMap);
				goChild.tTransform.tParent = goCopy.tTransform;
				goCopy.tTransform.lChildren.Add(goChild.tTransform);
			}
			return goCopy;
		}

		// The engine copies the serialized fields: public ones and those marked SerializeField of the
		// game's scripts, and the state of its own components.
		static void CopyFields(object oSource, object oTarget, Dictionary<Object, Object> dictMap)
		{
			for (Type t = oSource.GetType(); t != null && t != typeof(Object) && t != typeof(object); t = t.BaseType)
			{
				bool bEngine = t.Assembly == typeof(Engine).Assembly;
				foreach (FieldInfo f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				{
					if (f.IsNotSerialized || f.IsInitOnly || typeof(Delegate).IsAssignableFrom(f.FieldType))
						continue;
					if (!bEngine && !f.IsPublic && f.GetCustomAttribute<SerializeField>() == null)
						continue;
					f.SetValue(oTarget, CopyValue(f.GetValue(oSource), dictMap));
				}
			}
		}

		static object CopyValue(object o, Dictionary<Object, Object> dictMap)
		{
			if (o == null)
				return null;
			Object uo = o as Object;
			if (!ReferenceEquals(uo, null))
			{
				Object oCopy;
				return dictMap.TryGetValue(uo, out oCopy) ? oCopy : uo;
			}
			Type t = o.GetType();
			if (t.IsValueType || o is string || o is Delegate)
				return o;
			if (t.IsArray)
			{
				Array aSource = (Array)o;
				Array aCopy = Array.CreateInstance(t.GetElementType(), aSource.Length);
				for (int i = 0; i < aSource.Length; i++)
					aCopy.SetValue(CopyValue(aSource.GetValue(i), dictMap), i);
				return aCopy;
			}
			if (o is IList && t.IsGenericType)
			{
				IList lCopy = (IList)Activator.CreateInstance(t);
				foreach (object e in (IList)o)
					lCopy.Add(CopyValue(e, dictMap));
				return lCopy;
			}
			if (!t.IsSerializable || t.Namespace == "System")
				return o;
			object oNew = Activator.CreateInstance(t, true);
			CopyFields(o, oNew, dictMap);
			return oNew;
		}
	}

	public class AsyncOperation
	{
		public bool isDone;
		/// <summary>
		/// allowSceneActivation is never read, so the pending scene loads at the start of the next
		/// Step whatever it holds. The engine holds a load back at progress 0.9 for as long as the
		/// flag is false.
		/// </summary>
		public bool allowSceneActivation = true;
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float fixedDeltaTime = 0.02f;
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float realtimeSinceStartup { get; internal set; }

		internal static void Reset()
		{
			timeScale = 1;
			deltaTime = 0;
			unscaledDeltaTime = 0;
			time = 0;
			realtimeSinceStartup = 0;
		}
	}

	public enum KeyCode { None, Escape }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	// The host sets the input of the next frame; it is cleared after the frame.
	public static class Input
	{
		static List<Touch> lTouches = new List<Touch>();
		static KeyCode kcDown;

		public static int touchCount { get { return lTouches.Count; } }
		public static Vector3 mousePosition { get { return Vector3.zero; } }

		public static Touch GetTouch(int i) { return lTouches[i]; }
		public static bool GetKeyDown(KeyCode kc) { return kc == kcDown; }
		public static bool GetMouseButtonDown(int iButton) { return false; }
		public static bool GetMouseButtonUp(int iButton) { return false; }

		public static void SetTouch(TouchPhase tp, Vector2 v2Position)
		{
			lTouches.Add(new Touch { phase = tp, position = v2Position });
		}

		public static void SetKeyDown(KeyCode kc)
		{
			kcDown = kc;
		}

		internal static void Clear()
		{
			lTouches.Clear();
			kcDown = KeyCode.None;
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;
	}

	public static class SceneManager
	{
		public static AsyncOperation LoadSceneAsync(string sName)
		{
			return Engine.LoadSceneAsync(sName);
		}

		public static Scene GetActiveScene()
		{
			return new Scene { name = Engine.sActiveScene };
		}
	}
}
