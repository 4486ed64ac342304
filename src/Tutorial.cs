/*
 * Drives tutorial slides that pause the game, each shown at most once and remembered in
 * KeyValueStorage under its Slides name plus "_Tutorial". Update triggers slides from equipment
 * charge, the nearest enemy coming into view and the player's critical value. ShowSlide pauses
 * time and opens goMainPanel until Clicked closes it and restores the speed. On a first play
 * outside the expansion, Start also opens an intro and then currency slides, which ChangeSlide
 * advances and FinishTutorial ends by storing that the first play is done.
 */
using UnityEngine;
using UnityEngine.UI;
using Soomla;

public class Tutorial : MonoBehaviour {

	/// <summary>
	/// Static handle to whichever instance woke last.
	/// </summary>
	public static Tutorial tHandler;
    /// <summary>
    /// Static, so it outlives this object: once CloseStartSlide sets it, a later Start shows the
    /// first currency slide instead of the start tutorial.
    /// </summary>
    public static bool bShowCurrencyTutorial;
    public bool bExpansion;
	public GameObject goStartTutorial, goMainPanel, goNormalEnemy, goHeavyEnemy, goRanged, goObstacle, goCritical, goEquipment, goRonin, goJonin, goTengu, goWeapons, goWeapons2;
    public GameObject[] goCurrencySlides;
    public ScrollRect srAxes;
    public bool bFirstPlay;
    public bool bEnemyTutorials;

    private GameObject goCurrent;
    private float fTimeScale;
    private int iSlideIndex;

    /// <summary>
    /// Slide names form stored keys, and their integer order matters: CalculateEnemyTutorials
    /// checks values 0-4 (Normal to Critical) or 6-8 (Ronin to Tengu) by number. Reordering or
    /// renaming therefore shifts those ranges and loses saved progress.
    /// </summary>
    public enum Slides {
        Normal,
        Heavy,
        Ranged,
        Obstacle,
        Critical,
        Equipment,
        Ronin,
        Jojin,
        Tengu,
        Weapons,
        Weapons2,
    }

    void Awake()
    {
        tHandler = this;
        // Stays true until FinishTutorial stores the First_Play_Tutorial key.
        bFirstPlay = (KeyValueStorage.GetValue("First_Play_Tutorial") == StaticHelper.sSoomlaNullString);
    }

    /// <summary>
    /// bEnemyTutorials ends true only when every enemy slide for the current mode is stored as
    /// shown; the first missing key sets it false.
    /// </summary>
    private void CalculateEnemyTutorials()
    {
        bEnemyTutorials = true;

        if (bExpansion == true)
        {
            for(int i = 6; i <= 8; i++)
            {
                if(KeyValueStorage.GetValue(((Slides)i).ToString() + "_Tutorial") == StaticHelper.sSoomlaNullString)
                {
                    bEnemyTutorials = false;
                    break;
                }
            }
        }
        else
        {
            for (int i = 0; i <= 4; i++)
            {
                if (KeyValueStorage.GetValue(((Slides)i).ToString() + "_Tutorial") == StaticHelper.sSoomlaNullString)
                {
                    bEnemyTutorials = false;
                    break;
                }
            }
        }
    }

	// Use this for initialization
	void Start () {
        CalculateEnemyTutorials();
        // With nothing left to teach the object is removed. Destroy takes effect after this frame,
        // and the block below is skipped anyway since bFirstPlay is false.
        if (bFirstPlay == false && bEnemyTutorials == true)
        {
            Destroy(gameObject);
        }

        // Scrolling of srAxes stays off until FinishTutorial turns it back on.
        if (bFirstPlay == true && Kneersite.bQuickRestart == false && bExpansion == false)
        {
            iSlideIndex = 0;
            goStartTutorial.SetActive(!bShowCurrencyTutorial);
            goCurrencySlides[iSlideIndex].SetActive(bShowCurrencyTutorial);

            srAxes.enabled = false;
        }
	}
	
	// Update is called once per frame
	void Update () {
        // This check comes before the enemy-tutorial early return, so the equipment slide can
        // still appear after all enemy slides are done; ShowSlide ignores the repeated calls each
        // frame.
        if(Equipment.eEquipment.ChargeAmount() >= 1f)
        {
            ShowSlide(Slides.Equipment);
        }

        if (bEnemyTutorials == true)
        {
            return;
        }

        if (BaseEnemy.beNearestEnemy != null)
        {

        // A viewport x below 0.85 means the enemy has come in past the rightmost 15% of the view.
        if (Camera.main.WorldToViewportPoint(BaseEnemy.beNearestEnemy.transform.position).x < 0.85f)
        {
            // The first matching component wins and returns, so the critical check below runs only
            // when no enemy slide was requested this frame.
            if (BaseEnemy.beNearestEnemy.GetComponent<NormalEnemy>() != null)
            {
                ShowSlide(Slides.Normal);
                return;
            }
            else if (BaseEnemy.beNearestEnemy.GetComponent<HeavyEnemy>() != null)
            {
                ShowSlide(Slides.Heavy);
                return;
            }
            else if(BaseEnemy.beNearestEnemy.GetComponent<RangedEnemy>() != null)
            {
                ShowSlide(Slides.Ranged);
                return;
            }
            else if (BaseEnemy.beNearestEnemy.GetComponent<Obstacle>() != null)
            {
                ShowSlide(Slides.Obstacle);
                return;
            }
            else if (BaseEnemy.beNearestEnemy.GetComponent<Ronin_Enemy>() != null)
            {
                ShowSlide(Slides.Ronin);
                return;
            }
            else if (BaseEnemy.beNearestEnemy.GetComponent<Jojin_Enemy>() != null)
            {
                ShowSlide(Slides.Jojin);
                return;
            }
            else if (BaseEnemy.beNearestEnemy.GetComponent<Tengu_Enemy>() != null)
            {
                ShowSlide(Slides.Tengu);
                return;
            }
        }
        }

        if (Kneersite.kPlayer.fCritical > 0f)
        {
            ShowSlide(Slides.Critical);
        }
	}

    /// <summary>
    /// Once a type's key is stored, calls for it do nothing, so every trigger can fire each frame
    /// without reopening the slide. The key is written before anything is shown.
    /// </summary>
    public void ShowSlide(Slides sType)
    {
        if (KeyValueStorage.GetValue(sType.ToString() + "_Tutorial") != StaticHelper.sSoomlaNullString)
        {
            return;
        }

        KeyValueStorage.SetValue(sType.ToString() + "_Tutorial", "Shown");

        if (goCurrent != null)
        {
            goCurrent.SetActive(false);
        }

        // The speed from before the first pause is saved so Clicked can restore it; a slide shown
        // over another keeps it.
        if (!goMainPanel.activeSelf)
        {
            fTimeScale = Time.timeScale;
        }
        Time.timeScale = 0f;

        switch (sType)
        {
            case Slides.Normal:
                goCurrent = goNormalEnemy;
                break;
            case Slides.Heavy:
                goCurrent = goHeavyEnemy;
                break;
            case Slides.Ranged:
                goCurrent = goRanged;
                break;
            case Slides.Obstacle:
                goCurrent = goObstacle;
                break;
            case Slides.Critical:
                goCurrent = goCritical;
                break;
            case Slides.Equipment:
                goCurrent = goEquipment;
                break;
            case Slides.Ronin:
                goCurrent = goRonin;
                break;
            case Slides.Jojin:
                goCurrent = goJonin;
                break;
            case Slides.Tengu:
                goCurrent = goTengu;
                break;
            case Slides.Weapons:
                goCurrent = goWeapons;
                break;
            case Slides.Weapons2:
                goCurrent = goWeapons2;
                break;
        }


        goMainPanel.SetActive(true);
        goCurrent.SetActive(true);
        // Recomputed here so Update stops enemy checks as soon as the last enemy slide for this
        // mode has been shown.
        CalculateEnemyTutorials();
    }

    public void CloseStartSlide()
    {
        if(goStartTutorial != null)
        {
            goStartTutorial.SetActive(false);
            bShowCurrencyTutorial = true;
        }
    }

    /// <summary>
    /// Closing the Weapons slide chains straight to Weapons2. Time is restored first, then
    /// ShowSlide pauses again while the main panel is still open, so fTimeScale keeps the original
    /// speed.
    /// </summary>
    public void Clicked()
    {
        if (goCurrent != null)
        {
            goCurrent.SetActive(false);
        }

        if (goCurrent == goWeapons)
        {
            Time.timeScale = fTimeScale;
            ShowSlide(Slides.Weapons2);
        }
        else {
            goMainPanel.SetActive(false);
            Time.timeScale = fTimeScale;
        }
    }

    /// <summary>
    /// Advances only during first play and when the player CanChoose; goCurrencySlides must hold an
    /// entry at the next index.
    /// </summary>
    public void ChangeSlide()
    {
        if(Kneersite.kPlayer.CanChoose() == false || bFirstPlay == false)
        {
            return;
        }
        goCurrencySlides[iSlideIndex].SetActive(false);
        iSlideIndex++;
        goCurrencySlides[iSlideIndex].SetActive(true);
    }

    /// <summary>
    /// Storing the key makes bFirstPlay false from the next Awake. Once all enemy slides are also
    /// shown, that lets Start destroy this object.
    /// </summary>
    public void FinishTutorial()
    {
        goCurrencySlides[iSlideIndex].SetActive(false);
        srAxes.enabled = true;
        KeyValueStorage.SetValue("First_Play_Tutorial", "Done");
    }
}
