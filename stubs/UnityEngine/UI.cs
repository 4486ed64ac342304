// Stand-in for the engine's UI, events and pointer interfaces, kept plain: state holders, buttons
// that call their listeners, and events that the scene wires to scripts by name.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	[Serializable]
	public class UnityEvent
	{
		[Serializable]
		public class PersistentCall
		{
			public Object oTarget;
			public string sMethod;
			public object oArg;
		}

		public List<PersistentCall> lPersistentCalls = new List<PersistentCall>();
		[NonSerialized] List<UnityAction> lListeners = new List<UnityAction>();

		// Host API: a call wired in the scene, to a method of the target by name.
		public void AddPersistentListener(Object oTarget, string sMethod, object oArg = null)
		{
			lPersistentCalls.Add(new PersistentCall { oTarget = oTarget, sMethod = sMethod, oArg = oArg });
		}

		public void AddListener(UnityAction call)
		{
			lListeners.Add(call);
		}

		// An exception in a listener is logged and the others still run, as in the engine.
		public void Invoke()
		{
			foreach (PersistentCall pc in lPersistentCalls.ToArray())
			{
				if (pc.oTarget == null)
					continue;
				MethodInfo mi = pc.oTarget.GetType().GetMethod(pc.sMethod, pc.oArg == null ? Type.EmptyTypes : new Type[] { pc.oArg.GetType() });
				if (mi == null)
					mi = pc.oTarget.GetType().GetMethod(pc.sMethod);
				try
				{
					mi.Invoke(pc.oTarget, mi.GetParameters().Length == 0 ? null : new object[] { pc.oArg });
				}
				catch (TargetInvocationException e)
				{
					Debug.LogException(e.InnerException);
				}
			}
			foreach (UnityAction call in lListeners.ToArray())
			{
				try
				{
					call();
				}
				catch (Exception e)
				{
					Debug.LogException(e);
				}
			}
		}
	}
}

namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public Color color = Color.white;

		public RectTransform rectTransform { get { return (RectTransform)transform; } }
	}

	public class Image : Graphic
	{
		public Sprite sprite;
		public float fillAmount = 1;
		public float eventAlphaThreshold;
	}

	public class Text : Graphic
	{
		public string text = string.Empty;
	}

	public class Outline : Behaviour { }

	public class Button : Behaviour
	{
		[Serializable]
		public class ButtonClickedEvent : UnityEvent { }

		public bool interactable = true;
		public ButtonClickedEvent onClick = new ButtonClickedEvent();

		public Image image { get { return GetComponent<Image>(); } }
	}

	public class ScrollRect : Behaviour
	{
		public float horizontalNormalizedPosition;
	}
}

namespace UnityEngine.EventSystems
{
	public class PointerEventData
	{
	}

	public interface IPointerDownHandler
	{
		void OnPointerDown(PointerEventData eventData);
	}

	public interface IPointerUpHandler
	{
		void OnPointerUp(PointerEventData eventData);
	}
}
