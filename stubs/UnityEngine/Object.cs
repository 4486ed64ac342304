// Stand-in for the engine's object model: objects, game objects, components, behaviours and
// transforms. A destroyed object compares equal to null, as in the engine.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		[NonSerialized] internal bool bDestroyed;
		[NonSerialized] string sName = string.Empty;

		public virtual string name
		{
			get { return sName; }
			set { sName = value; }
		}

		internal static bool IsNull(Object o)
		{
			return ReferenceEquals(o, null) || o.bDestroyed;
		}

		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b))
				return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public override bool Equals(object o) { return o is Object ? this == (Object)o : (o == null && IsNull(this)); }
		public override int GetHashCode() { return base.GetHashCode(); }
		/// <summary>
		/// Gives only the name. Unity's ToString also appends the type in parentheses.
		/// </summary>
		public override string ToString() { return name; }

		public static Object Instantiate(Object oOriginal)
		{
			return Engine.Instantiate(oOriginal, null, null);
		}

		public static Object Instantiate(Object oOriginal, Vector3 v3Position, Quaternion qRotation)
		{
			return Engine.Instantiate(oOriginal, v3Position, qRotation);
		}

		public static void Destroy(Object o, float fDelay = 0)
		{
			Engine.Destroy(o, fDelay);
		}

		public static void DestroyImmediate(Object o)
		{
			Engine.DestroyNow(o);
		}

		public static void DontDestroyOnLoad(Object o)
		{
			GameObject go = o is Component ? ((Component)o).goOwner : (GameObject)o;
			go.bPersistent = true;
		}
	}

	public class MissingReferenceException : Exception
	{
		public MissingReferenceException(string sMessage) : base(sMessage) { }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute { }

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		/// <summary>
		/// The type is ignored in this stub. In Unity, adding a component that carries this
		/// attribute also adds the required component if it is missing.
		/// </summary>
		public RequireComponent(Type t) { }
	}

	public class ScriptableObject : Object
	{
		public static T CreateInstance<T>() where T : ScriptableObject, new()
		{
			return new T();
		}
	}

	public sealed class GameObject : Object
	{
		[NonSerialized] internal List<Component> lComponents = new List<Component>();
		[NonSerialized] internal bool bActiveSelf = true;
		[NonSerialized] internal bool bAsset;
		[NonSerialized] internal bool bPersistent;
		[NonSerialized] internal Transform tTransform;
		public int layer;

		public GameObject(string sName = "New Game Object")
		{
			name = sName;
			// A new GameObject here starts with a RectTransform, while in Unity it gets a plain
			// Transform. Casts to RectTransform therefore succeed here for any object.
			tTransform = new RectTransform();
			tTransform.goOwner = this;
			lComponents.Add(tTransform);
			Engine.Register(this);
		}

		internal void Check()
		{
			if (bDestroyed)
				throw new MissingReferenceException("The object of type GameObject has been destroyed but you are still trying to access it.");
		}

		public Transform transform { get { Check(); return tTransform; } }
		public bool activeSelf { get { return bActiveSelf; } }
		public bool activeInHierarchy { get { return bActiveSelf && (tTransform.tParent == null || tTransform.tParent.goOwner.activeInHierarchy); } }

		public void SetActive(bool bActive)
		{
			Check();
			if (bActive == bActiveSelf)
				return;
			bActiveSelf = bActive;
			Engine.Refresh(this);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type t)
		{
			Check();
			return Engine.AddComponent(this, t);
		}

		public T GetComponent<T>()
		{
			Check();
			foreach (Component c in lComponents)
				if (c is T)
					return (T)(object)c;
			return default(T);
		}

		public T[] GetComponents<T>()
		{
			Check();
			List<T> lFound = new List<T>();
			foreach (Component c in lComponents)
				if (c is T)
					lFound.Add((T)(object)c);
			return lFound.ToArray();
		}

		public T GetComponentInChildren<T>()
		{
			T[] tFound = GetComponentsInChildren<T>();
			return tFound.Length > 0 ? tFound[0] : default(T);
		}

		// Inactive objects are left out, as in the engine.
		public T[] GetComponentsInChildren<T>()
		{
			Check();
			List<T> lFound = new List<T>();
			Collect(this, lFound);
			return lFound.ToArray();
		}

		static void Collect<T>(GameObject go, List<T> lFound)
		{
			if (!go.activeInHierarchy)
				return;
			foreach (Component c in go.lComponents)
				if (c is T)
					lFound.Add((T)(object)c);
			foreach (Transform t in go.tTransform.lChildren)
				Collect(t.goOwner, lFound);
		}
	}

	public class Component : Object
	{
		[NonSerialized] internal GameObject goOwner;

		public GameObject gameObject
		{
			get
			{
				if (bDestroyed)
					throw new MissingReferenceException("The object of type " + GetType().Name + " has been destroyed but you are still trying to access it.");
				return goOwner;
			}
		}

		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>() { return gameObject.GetComponentsInChildren<T>(); }

		// Called when the component comes into play (active and enabled) or leaves it.
		internal virtual void OnPlayChanged(bool bInPlay) { }
	}

	public class Behaviour : Component
	{
		[SerializeField] bool bEnabled = true;
		[NonSerialized] internal bool bInPlay;

		public bool enabled
		{
			get { return bEnabled; }
			set
			{
				if (bEnabled == value)
					return;
				bEnabled = value;
				if (!bDestroyed)
					Engine.Refresh(goOwner);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal class Invocation
		{
			public string sMethod;
			public float fDue;
			public float fRepeat;
		}

		[NonSerialized] internal bool bAwoken;
		[NonSerialized] internal bool bStarted;
		[NonSerialized] internal List<Invocation> lInvokes = new List<Invocation>();

		public void Invoke(string sMethod, float fDelay)
		{
			lInvokes.Add(new Invocation { sMethod = sMethod, fDue = Time.time + fDelay });
		}

		public void InvokeRepeating(string sMethod, float fDelay, float fRepeat)
		{
			lInvokes.Add(new Invocation { sMethod = sMethod, fDue = Time.time + fDelay, fRepeat = fRepeat });
		}

		public void CancelInvoke()
		{
			lInvokes.Clear();
		}

		public void CancelInvoke(string sMethod)
		{
			lInvokes.RemoveAll(i => i.sMethod == sMethod);
		}

		public bool IsInvoking(string sMethod)
		{
			return lInvokes.Exists(i => i.sMethod == sMethod);
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;
		[NonSerialized] internal Transform tParent;
		[NonSerialized] internal List<Transform> lChildren = new List<Transform>();

		// Rotation and scale do not move children.
		public Vector3 position
		{
			get { return tParent == null ? localPosition : tParent.position + localPosition; }
			set { localPosition = tParent == null ? value : value - tParent.position; }
		}

		public Quaternion rotation
		{
			get { return tParent == null ? localRotation : tParent.rotation * localRotation; }
			set { localRotation = tParent == null ? value : Quaternion.Inverse(tParent.rotation) * value; }
		}

		public Transform parent
		{
			get { return tParent; }
			set { SetParent(value, true); }
		}

		public void SetParent(Transform tNewParent, bool bWorldPositionStays = true)
		{
			Vector3 v3Position = position;
			Quaternion qRotation = rotation;
			if (tParent != null)
				tParent.lChildren.Remove(this);
			tParent = tNewParent;
			if (tParent != null)
				tParent.lChildren.Add(this);
			if (bWorldPositionStays)
			{
				position = v3Position;
				rotation = qRotation;
			}
			Engine.Refresh(goOwner);
		}

		/// <summary>
		/// Moves along world axes in this stub. Unity's Translate with one argument moves relative
		/// to the object's own rotation.
		/// </summary>
		public void Translate(Vector3 v3Translation)
		{
			position = position + v3Translation;
		}

		public void DetachChildren()
		{
			foreach (Transform t in lChildren.ToArray())
				t.SetParent(null, true);
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta;
		public Vector2 anchoredPosition;
	}
}
