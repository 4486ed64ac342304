// The host's commands: frames, pointer presses, clicks, swipes, drags and keys, and the status line.
using System;
using System.Globalization;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Soomla.Store;

public static class Host
{
	/// <summary>
	/// Fixed step of one sixtieth of a second; Wait and Swipe advance time only in whole steps of
	/// this size, so half a second is 30 steps.
	/// </summary>
	public const float FRAME = 1 / 60f;

	public static void Start()
	{
		Scenes.Register();
		Engine.LoadFirstScene("Loading");
	}

	/// <summary>
	/// Splits only at the first space, so everything after the command word, trimmed, stays one
	/// argument: "drag Pages 0.5" gives the command "drag" and the argument "Pages 0.5", which the
	/// drag case splits again. An unknown first word returns a message without stepping any frame.
	/// </summary>
	public static string Run(string sLine)
	{
		string[] sWords = sLine.Trim().Split(new char[] { ' ' }, 2);
		string sArg = sWords.Length > 1 ? sWords[1].Trim() : string.Empty;
		switch (sWords[0])
		{
		// InvariantCulture makes "0.5" parse with a dot whatever the machine's locale; a number it
		// cannot read throws out of Run.
		case "wait": Wait(float.Parse(sArg, CultureInfo.InvariantCulture)); return string.Empty;
		case "down": return Pointer(sArg, true);
		case "up": return Pointer(sArg, false);
		case "click": return Click(sArg);
		// Enum.Parse with this overload is case-sensitive, so the argument must spell a member
		// exactly, such as Right_Up.
		case "swipe": return Swipe((QTE_Controller.Swipe)Enum.Parse(typeof(QTE_Controller.Swipe), sArg));
		case "drag":
			string[] sDrag = sArg.Split(' ');
			// Needs a name and a normalized position; with only one word, sDrag[1] throws.
			return Drag(sDrag[0], float.Parse(sDrag[1], CultureInfo.InvariantCulture));
		// Ignores any argument and always presses Escape, then steps one frame.
		case "key": Input.SetKeyDown(KeyCode.Escape); Wait(FRAME); return string.Empty;
		case "show": return Show();
		}
		return "unknown command: " + sWords[0];
	}

	/// <summary>
	/// The step count is the seconds divided by FRAME, rounded: 0.25 s gives 15 steps, 0.01 s
	/// rounds 0.6 up to 1, and 0.005 s rounds 0.3 down to none. A negative time also gives none.
	/// The loop stops early once Engine.bQuit is set.
	/// </summary>
	public static void Wait(float fSeconds)
	{
		for (int i = (int)Math.Round(fSeconds / FRAME); i > 0 && !Engine.bQuit; i--)
			Engine.Step(FRAME);
	}

	/// <summary>
	/// One try surrounds the whole loop, so an exception from a handler is logged, skips the
	/// handlers after it, and still lets the frame step run.
	/// </summary>
	public static string Pointer(string sName, bool bDown)
	{
		GameObject go = Engine.Find(sName);
		if (go == null)
			return "no " + sName;
		PointerEventData ped = new PointerEventData();
		try
		{
			if (bDown)
				foreach (IPointerDownHandler h in go.GetComponents<IPointerDownHandler>())
					h.OnPointerDown(ped);
			else
				foreach (IPointerUpHandler h in go.GetComponents<IPointerUpHandler>())
					h.OnPointerUp(ped);
		}
		catch (Exception e)
		{
			Debug.LogException(e);
		}
		// The step after the press lets its effects show in the status line that Program prints
		// next.
		Wait(FRAME);
		return string.Empty;
	}

	/// <summary>
	/// Invokes onClick directly rather than through pointer events. A missing or non-interactable
	/// button returns a message without invoking anything or stepping.
	/// </summary>
	public static string Click(string sName)
	{
		GameObject go = Engine.Find(sName);
		Button b = go != null ? go.GetComponent<Button>() : null;
		if (b == null)
			return "no button " + sName;
		if (!b.interactable)
			return sName + " is not interactable";
		b.onClick.Invoke();
		Wait(FRAME);
		return string.Empty;
	}

	// One touch of 300 pixels from the middle of the screen, over 0.25 s.
	public static string Swipe(QTE_Controller.Swipe sw)
	{
		float fAngle = 0;
		// Any value not listed keeps the angle at 0 and swipes right.
		switch (sw)
		{
		case QTE_Controller.Swipe.Right: fAngle = 0; break;
		case QTE_Controller.Swipe.Right_Up: fAngle = 45; break;
		case QTE_Controller.Swipe.Up: fAngle = 90; break;
		case QTE_Controller.Swipe.Left_Up: fAngle = 135; break;
		case QTE_Controller.Swipe.Left: fAngle = 180; break;
		case QTE_Controller.Swipe.Left_Down: fAngle = -135; break;
		case QTE_Controller.Swipe.Down: fAngle = -90; break;
		case QTE_Controller.Swipe.Right_Down: fAngle = -45; break;
		}
		// Integer division: a 1921-pixel-wide screen starts at x 960.
		Vector2 v2Start = new Vector2(Screen.width / 2, Screen.height / 2);
		Vector2 v2Way = new Vector2(Mathf.Cos(fAngle * Mathf.Deg2Rad), Mathf.Sin(fAngle * Mathf.Deg2Rad)) * 300;
		// Sixteen samples, each i/15 of the way: i 0 is Began at the centre, i 5 is Moved 100
		// pixels along, and i 15 is Ended at the full 300.
		for (int i = 0; i <= 15; i++)
		{
			Input.SetTouch(i == 0 ? TouchPhase.Began : (i == 15 ? TouchPhase.Ended : TouchPhase.Moved), v2Start + v2Way * (i / 15f));
			Engine.Step(FRAME);
		}
		return string.Empty;
	}

	/// <summary>
	/// The order is press, one frame, set the position, end the drag, one frame. fPosition goes
	/// straight into horizontalNormalizedPosition.
	/// </summary>
	public static string Drag(string sName, float fPosition)
	{
		GameObject go = Engine.Find(sName);
		Snap_Scrolling ss = go != null ? go.GetComponent<Snap_Scrolling>() : null;
		if (ss == null)
			return "no scroll view " + sName;
		ss.PointerDown();
		Wait(FRAME);
		ss.srScrollRect.horizontalNormalizedPosition = fPosition;
		ss.DragEnd();
		Wait(FRAME);
		return string.Empty;
	}

	/// <summary>
	/// Goes through Engine.Objects in order and skips inactive objects. An object with both a Text
	/// and a Button gives two lines. TrimEnd drops the last newline, so an empty scene gives an
	/// empty string.
	/// </summary>
	public static string Show()
	{
		StringBuilder sb = new StringBuilder();
		foreach (GameObject go in Engine.Objects)
		{
			if (!go.activeInHierarchy)
				continue;
			Text t = go.GetComponent<Text>();
			if (t != null && t.enabled && t.text.Length > 0)
				sb.AppendLine(go.name + ": " + t.text.Replace("\n", " "));
			Button b = go.GetComponent<Button>();
			if (b != null)
				sb.AppendLine("[" + go.name + "]" + (b.interactable ? string.Empty : " (not interactable)"));
		}
		return sb.ToString().TrimEnd();
	}

	// Game time, scene, player state, score, critical, run shards, balances, time scale, nearest
	// enemy and the swipe prompt shown.
	public static string Status()
	{
		StringBuilder sb = new StringBuilder();
		sb.Append("t=" + Time.time.ToString("0.00", CultureInfo.InvariantCulture));
		sb.Append(" scene=" + UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
		Kneersite k = Kneersite.kPlayer;
		if (k != null)
		{
			// The state is private, so it is read by reflection as a non-public instance field.
			object oState = typeof(Kneersite).GetField("sCurrentState", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(k);
			// The cast truncates the score, so 123.9 prints as 123. The critical and shard values
			// use default float formatting, not the fixed two decimals used for t.
			sb.Append(" player=" + oState + " score=" + (int)k.fScore + " critical=" + k.fCritical + " run_shards=" + k.fShards);
		}
		if (k != null)
			sb.Append(" gold=" + StoreInventory.GetItemBalance(ShopAssets.DMS_CURRENCY_GOLD_ID) + " shards=" + StoreInventory.GetItemBalance(ShopAssets.DMS_CURRENCY_SHARDS_ID));
		sb.Append(" timescale=" + Time.timeScale.ToString("0.00", CultureInfo.InvariantCulture));
		// The distance is the absolute difference in x only, with one decimal.
		if (k != null && BaseEnemy.beNearestEnemy != null)
			sb.Append(" nearest=" + BaseEnemy.beNearestEnemy.name + "@" + Mathf.Abs(BaseEnemy.beNearestEnemy.transform.position.x - k.transform.position.x).ToString("0.0", CultureInfo.InvariantCulture));
		if (QTE_Controller.qteController != null)
			foreach (Animator a in QTE_Controller.qteController.aSwipes)
				if (a.gameObject.activeSelf)
					sb.Append(" swipe=" + a.name);
		return sb.ToString();
	}
}
