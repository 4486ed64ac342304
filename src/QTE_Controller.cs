using UnityEngine;

//Class QTE_Controller: A Quick Time Event controller which checks if certain swipes are done at a certain time

public class QTE_Controller : MonoBehaviour
{
	#region Constant(s)

	public float SWIPE_DURATION = 2.0f;		//SWIPE_DURATION represents how long the swipe is visible
	public float CRITICAL_OFFSET = 1.0f;	//CRITICAL_OFFSET represents how long before a swipe (in seconds) you are checked for a successful critical strike
	public float SLOW_MO_SCALE = 0.2f;		//SLOW_MO_SCALE represents how slow to make the game when a quick time event is present
	public float MIN_TIME = 0.1f;			//MIN_TIME represents  the minimum time required for a swipe
	public float MAX_TIME = 0.5f;			//MAX_TIME represents  the maximum time required for a swipe
	public float MIN_DIST = 0.1f;			//MIN_DIST represents the pxiels required from the start of the swipe to the end
	private const string END_CRITICAL = "QTE_Critical_End";
	private const string END_SWIPE = "QTE_End";

	#endregion

	#region Variable(s)

	public static QTE_Controller qteController;	//Instance of the quick time event controller //We have no need for multiple
	public Animator[] aSwipes;		//All instances of animations available for the swipe timers
	private Swipe sCurrent;			//Represents the current swipe //This is used to check which swipe was completed if a swipe was completed
	private Swipe sPrevious;
	private Vector2 v2TouchStart;	//The value of the touch input from fTouchTime till the else statement
	private Vector2 v2TouchEnd;		//The value of the touch input from the else statement till fTouchTime is 0
	private float fTouchTime;		//Detects and confirms whether the touch input is within a certain time/pixel scale to be counted as a swipe
	private bool bCouldBeSwipe;		//Detects and confirms whether the touch input is within a certain time/pixel scale to be counted as a swipe
	private bool bCriticalPhase;
	private int iNumber;			//How many swipes are left
	private Swipe[] sDirections;

	#endregion

	private System.Action<bool> callback;

	#region Method(s)

	//An individual method that is called to start a quick time event
	public void MakeQTE(int iCount, Swipe[] sDir)
	{
		// Ignored while a quick time event is running or while Shogun equipment is active.
		if (iNumber > 0 || Equipment.eEquipment.IsActive(Equipment.EquipmentType.Shogun))
		{
			return;
		}

		sDirections = sDir;

		//While we in the QTE
		Kneersite.kPlayer.Start_QTE();
		// iNumber counts remaining swipes and selects the next direction from the end of the
		// array.
		iNumber = iCount;
		StartQTE();
	}

	public void MakeQTE(int iCount)
	{
		Swipe[] arrSwipes = new Swipe[iCount];
		for (int i = 0; i < iCount; ++i)
		{
			// Range excludes its upper bound, so only Right through Right_Down are produced;
			// Left_Up and Left_Down never appear.
			arrSwipes [i] = (Swipe)Random.Range (0, (int)Swipe.Left_Down);
		}
		MakeQTE (iCount, arrSwipes);
	}

	public void MakeQTE(int iCount, System.Action<bool> saCallback)
	{
		// A request made while one runs is ignored, and so is its callback.
		if (iNumber <= 0)
		{
			callback = saCallback;
		}
		MakeQTE (iCount);
	}

	public void MakeQTE(int iCount, Swipe[] sDir, System.Action<bool> saCallback)
	{
		// A request made while one runs is ignored, and so is its callback.
		if (iNumber <= 0)
		{
			callback = saCallback;
		}
		MakeQTE (iCount, sDir);
	}

	//Register the single instance
	void Awake()
	{
		if (qteController == null)
		{
			qteController = this;
		}
	}

	//Initialize the current and previous swipes
	void Start()
	{
		sCurrent = Swipe.None;
		sPrevious = Swipe.None;
	}

	void StartQTE()
	{
		// With iNumber equal to the array length this picks the first direction; later ones
		// advance as iNumber drops.
		StartSwipe(sDirections[sDirections.Length - iNumber]);
	}

	//Show the image represented by sCurrent for a set period of time
	void OnGUI()
	{
		if (sCurrent != Swipe.None)
		{
			// Matching swipe cancels the pending timeout so failure is not reported after success.
			if (sCurrent == DetectSwipe())
			{
				CancelInvoke("EndSwipe");
				CancelInvoke("StartCritical");
				CancelInvoke("EndCritical");
				iNumber--;
				// A swipe inside the critical window also counts as a perfect event.
				if (bCriticalPhase)
				{
					GooglePlayGames.PlayGamesPlatform.Instance.Events.IncrementEvent("YOUR_GPGS_EVENT_PERFECT_ID", 1);
				}
				GooglePlayGames.PlayGamesPlatform.Instance.IncrementAchievement("YOUR_GPGS_ACHIEVEMENT_SLAYER_ID", 1, (bool success) => {});
				if (iNumber <= 0)
				{
					Kneersite.kPlayer.QTE_Finished(bCriticalPhase);
				}
				else
				{
					Kneersite.kPlayer.aMain.Play ("Weapon_Throw");
				}
				EndSwipe(true);
			}
		}
		// Next prompt waits until the previous end animation is almost finished.
		if (sPrevious != Swipe.None)
		if (aSwipes[(int)sPrevious].GetCurrentAnimatorStateInfo(0).IsName(END_SWIPE))
		{
			if (aSwipes[(int)sPrevious].GetCurrentAnimatorStateInfo(0).normalizedTime > 0.98)
			{
				aSwipes[(int)sPrevious].gameObject.SetActive(false);
				sPrevious = Swipe.None;
				if (iNumber > 0)
				{
					StartSwipe(sDirections[sDirections.Length - iNumber]);
				}
			}
		}
	}

	//Determine what kind of swipe we performed if possible
	Swipe DetectSwipe()
	{
		return DetectSwipe_Touch ();
	}

	Swipe DetectSwipe_Touch()
	{
		if (Input.touchCount > 0)
		{
			// Only the most recent touch is read, so extra fingers replace the one being tracked.
			Touch tTouch = Input.GetTouch(Input.touchCount - 1);
			switch (tTouch.phase)
			{
			//If the player first bgins to touch the screen start off the swipe detection with restarting the swipe phase
			case TouchPhase.Began:
				bCouldBeSwipe = true;
				fTouchTime = Time.time;
				v2TouchStart = tTouch.position;
				break;

			//If we detect any other other phases, there isn't an action required for those
			case TouchPhase.Moved: break;
			case TouchPhase.Stationary: break;

			//When the touch has ended, check if the time and number of pixels travelled fall within a certain threshold
			case TouchPhase.Ended:
				{
					v2TouchEnd = tTouch.position;
					fTouchTime = Time.time - fTouchTime;

					// Times are scaled by timeScale because Time.time runs slowly in slow motion.
					// Example at 0.2: a swipe must take between 0.02 and 0.1 scaled seconds and
					// travel at least 200 pixels.
					if (fTouchTime < MIN_TIME * Time.timeScale || fTouchTime > MAX_TIME * Time.timeScale || Vector2.Distance(v2TouchStart, v2TouchEnd) < 200)
					{
						return Swipe.None;
					}

					//If the engine detectes a valid swipe, detect which one of the four basic swipe directions are preformed using them angle between the start to end Mathf.Atan2(v2TouchEnd.y - v2TouchStart.y, v2TouchEnd.x - v2TouchStart.x) * Mathf.Rad2Deg;
					if (bCouldBeSwipe)
					{
						// Angle in degrees from -180 to 180, with 0 pointing right and positive
						// upward.
						float fAngle = Mathf.Atan2(v2TouchEnd.y - v2TouchStart.y, v2TouchEnd.x - v2TouchStart.x) * Mathf.Rad2Deg;
						// Sectors are uneven: straight directions cover 36 and 54 degrees each
						// side, diagonals 45. Example: 40 degrees gives Right_Up.
						if (fAngle > 0)
						{
							if (fAngle < 18)
							{
								return Swipe.Right;
							}
							if (fAngle < 63)
							{
								return Swipe.Right_Up;
							}
							if (fAngle < 117)
							{
								return Swipe.Up;
							}
							if (fAngle < 163)
							{
								return Swipe.Left_Up;
							}
							return Swipe.Left;
						}
						else
						{
							if (fAngle > -18)
							{
								return Swipe.Right;
							}
							if (fAngle > -63)
							{
								return Swipe.Right_Down;
							}
							if (fAngle > -117)
							{
								return Swipe.Down;
							}
							if (fAngle > -163)
							{
								return Swipe.Left_Down;
							}
							return Swipe.Left;
						}
					}
				}
				break;
			}
		}
		return Swipe.None;
	}

	Swipe DetectSwipe_Mouse()
	{
		//If the player first bgins to touch the screen start off the swipe detection with restarting the swipe phase
		if (Input.GetMouseButtonDown(0))
		{
			bCouldBeSwipe = true;
			fTouchTime = Time.time;
			v2TouchStart = Input.mousePosition;
		}
		//When the touch has ended, check if the time and number of pixels travelled fall within a certain threshold
		else if (Input.GetMouseButtonUp(0))
		{
			v2TouchEnd = Input.mousePosition;
			fTouchTime = Time.time - fTouchTime;

			// Distance here is measured as a fraction of screen height instead of raw pixels.
			if (fTouchTime < MIN_TIME * Time.timeScale || fTouchTime > MAX_TIME * Time.timeScale || Vector2.Distance(v2TouchStart, v2TouchEnd) / (float)Screen.height < MIN_DIST)
			{
				return Swipe.None;
			}

			//If the engine detectes a valid swipe, detect which one of the four basic swipe directions are preformed using them angle between the start to end Mathf.Atan2(v2TouchEnd.y - v2TouchStart.y, v2TouchEnd.x - v2TouchStart.x) * Mathf.Rad2Deg;
			if (bCouldBeSwipe)
			{
				float fAngle = Mathf.Atan2(v2TouchEnd.y - v2TouchStart.y, v2TouchEnd.x - v2TouchStart.x) * Mathf.Rad2Deg;
				if (fAngle > 0)
				{
					if (fAngle < 18)
					{
						return Swipe.Right;
					}
					if (fAngle < 63)
					{
						return Swipe.Right_Up;
					}
					if (fAngle < 117)
					{
						return Swipe.Up;
					}
					if (fAngle < 163)
					{
						return Swipe.Left_Up;
					}
					return Swipe.Left;
				}
				else
				{
					if (fAngle > -18)
					{
						return Swipe.Right;
					}
					if (fAngle > -63)
					{
						return Swipe.Right_Down;
					}
					if (fAngle > -117)
					{
						return Swipe.Down;
					}
					if (fAngle > -163)
					{
						return Swipe.Left_Down;
					}
					return Swipe.Left;
				}
			}
		}
		return Swipe.None;
	}

	//Start the swipe timer
	void StartSwipe(Swipe sDir)
	{
		// A new swipe cannot start while one is shown.
		if (sCurrent != Swipe.None)
		{
			return;
		}
		//Slow down the entire game and set the current swipe
		Time.timeScale = SLOW_MO_SCALE;
		sCurrent = sDir;

		//Activate the current swipe animation and begin it's count down
		aSwipes[(int)sCurrent].gameObject.SetActive(true);
		// Invoke delays use scaled time, so they are multiplied by timeScale to last the intended
		// real seconds. Example: 2 seconds at 0.2 is 0.4.
		Invoke("EndSwipe", SWIPE_DURATION * Time.timeScale);
		Invoke("StartCritical", CRITICAL_OFFSET * Time.timeScale);
		// The critical window opens after CRITICAL_OFFSET and stays open for the player's
		// fCriticalDuration.
		Invoke("EndCritical", (CRITICAL_OFFSET + Kneersite.kPlayer.fCriticalDuration) * Time.timeScale);
	}

	void StartCritical()
	{
		bCriticalPhase = true;
	}

	void EndCritical()
	{
		// Also runs after a successful swipe is cancelled only if cancelled in time; sCurrent must
		// still be a real swipe here.
		aSwipes[(int)sCurrent].Play(END_CRITICAL);
		bCriticalPhase = false;
	}

	//At the end of our swipe detection, implement failure methods to the player
	void EndSwipe(bool bSuccess)
	{
		aSwipes[(int)sCurrent].Play(END_SWIPE);
		sPrevious = sCurrent;
		sCurrent = Swipe.None;
		bCriticalPhase = false;
		// Normal speed is restored whatever the result.
		Time.timeScale = 1;
		// A miss kills the player unless gloves or a selected second chance absorb it; second
		// chance is spent before gloves.
		if (!bSuccess && (!Equipment.eEquipment.IsActive(Equipment.EquipmentType.Gloves) && !Consumable.cConsumable.IsSelected(Consumable.ConsumableType.Second_Chance)))
		{
			Kneersite.kPlayer.Die(BaseEnemy.beNearestEnemy.dDeathType, iNumber);
			// Clearing the count stops further prompts from this event.
			iNumber = 0;
		}
		else if (!bSuccess && Consumable.cConsumable.IsSelected(Consumable.ConsumableType.Second_Chance))
		{
			Consumable.cConsumable.Use();
			Kneersite.kPlayer.QTE_Finished(false);
			iNumber = 0;
		}
		else if (!bSuccess && Equipment.eEquipment.IsActive(Equipment.EquipmentType.Gloves))
		{
			Equipment.eEquipment.Deactivate();
			Kneersite.kPlayer.QTE_Finished(false);
			iNumber = 0;
		}
		// Runs on success and failure alike, once per swipe.
		if (callback != null)
		{
			callback(bSuccess);
			// Only the quick time event it came with is answered.
			if (iNumber <= 0)
			{
				callback = null;
			}
		}
	}

	void EndSwipe()
	{
		EndSwipe(false);
	}

	public enum Swipe
	{
		Right,
		Left,
		Up,
		Down,
		Right_Up,
		Right_Down,
		Left_Up,
		Left_Down,
		/// <summary>
		/// None must stay last; its value is used as the 'no swipe' marker and swipe values index
		/// aSwipes.
		/// </summary>
		None
	}
	#endregion
}
