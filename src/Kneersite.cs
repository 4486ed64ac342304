using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Soomla.Store;
using GooglePlayGames;

public class Kneersite : MonoBehaviour {
	public enum Death { Switch, Attack_Enemy, QTE_Obstacle, QTE_Enemy }
	private enum State { Idle, Run, Normal_Attack, Heavy_Attack, QTE_Started, Special_Attack, Death, Revive }

	// Various settings
	public static Kneersite kPlayer;
	public static bool bQuickRestart = false;
	public Animator aMain;
	public Left_Hand lhHand;
	public Rigidbody2D rbTorso;
	public SpriteRenderer srTorsoHat;
	public SpriteRenderer srActualHat;
	// Current critcal duration for attacks, in seconds
	public float fCriticalDuration;
	// Base player movement speed, in meters/second
	public float fBaseSpeed;
	// Base attack critcal duration, in seconds
	public float fBaseCritDuration;
	// Multiplier on move speed based on killed enemies
	public float fArenaline;
	// The current critcal song
	public float fCritical;
	// Current score
	public float fScore;
	// Current number of shard currency earned
	public float fShards;
	// Highest critical throughout the run
	public float fMaxCritical;
	// Movement speed
	public float fMoveSpeed;
	// Speed modifier for the acitvely equipped weapon
	public float fWeaponSpeed;
	// Range modifier for the actively equipped weapon
	public float fWeaponRange;
	// Critical multiplier
	public float fCritMultiplier;
	// Score multiplier
	public float fScoreMultiplier;
	// Second arenaline gameobject
	public GameObject goAdrenaline;
	// Reference to the end screen
	public End_Screen_UI esEndScreen;
	// Reference to the revive screen
	public Revive_Screen rsReviveScreen;
	// Reference to the dms switch
	public Deadmans_Switch dsSwitch;
	// Reference to the ranklist
	public RankList rlRanks;

	// The current player state
	private State sCurrentState;
	private State sNextState;
	// The time since the last time a call was made to update the state
	private float fTime;
	// If it is possible for the player to choose their chooseables or not
	private bool bCanChoose;
	// If the player has been revived or not
	private bool bRevived;
	// Top half of Kneersite's location and rotation
	private Vector3 v3TorsoLocation;
	private Quaternion qTorsoRotation;
	// A queue of the last five kill times
	private Queue<float> qKillTimes;

	// Adds a kill time to the queue
	public void AddKillTime(float f){
		// If the queue is full, dequeue the oldest time
		if(qKillTimes.Count == 5){
			// Keeps the queue at five entries at most, so the window always covers the most recent
			// five kills only.
			qKillTimes.Dequeue();
		}
		// Add it to the back of the queue
		qKillTimes.Enqueue(f);

		// If this was the fifth kill, check for timing
		if(qKillTimes.Count == 5){
			float[] fTimes = qKillTimes.ToArray();
			// If 5 kills were made within 3 seconds, award achievement
			if(Mathf.Abs(fTimes[0] - fTimes[4]) <= 3){
				Social.ReportProgress("ACHIEVEMENT_ID_FIVE_QUICK_KILLS", 100.0f, (bool success) => {});
			}
		}
	}

	// Invoked on the Tengu's death
	public void TenguHasDied(){
		// The end screen appears five seconds later; detaching the camera first stops it from
		// following the body during that delay.
		Invoke("ImmediateDeath", 5.0f);
		Camera.main.transform.parent = null;
	}

	// Displays the lose screen and halts Kneersite's movement
	private void ImmediateDeath(){
		fMoveSpeed = 0.0f;
		fCritical = 0.0f;
		esEndScreen.gameObject.SetActive(true);
	}

	// The current state of Kneersite
	public bool CanChoose(){
		return bCanChoose;
	}

	public bool IsDead(){
		// Death is judged by the end screen being visible, so anything that shows that screen also
		// makes the player count as dead.
		return esEndScreen.gameObject.activeSelf;
	}

	public bool IsRevive(){
		return rsReviveScreen.gameObject.activeSelf || IsDead();
	}

	public bool IsRunning(){
		return sCurrentState == State.Run;
	}

	public bool IsIdle(){
		return sCurrentState == State.Idle;
	}

	// On attack button press
	public void Attack(bool bCharged){
		// Set trail color
		lhHand.SetTrailColor(bCharged);

		// If the bCharged flag is true, start heavy attack
		if(bCharged){
			ChangeState(State.Heavy_Attack);
		}
		// Otherwise, start normal attack
		else{
			ChangeState(State.Normal_Attack);
		}
	}

	// When QTE is finished, called from animation
	public void QTE_Finished(bool bCritical){
		// CAll the death method of the nearest enemy
		BaseEnemy.beNearestEnemy.DeathStart(true);
		// Special animations on ranged enemy and miniboss
		if(BaseEnemy.beNearestEnemy.GetComponent<RangedEnemy>() != null){
			aMain.SetTrigger("Deflect");
			RangedEnemyWeapon.reWeapon.Turn();
		}
		else if(BaseEnemy.beNearestEnemy.GetComponent<MiniBossEnemy>() != null){
			lhHand.SetTrailColor(false);
			aMain.SetTrigger("Jump_Attack");
			lhHand.PlayWeaponHit();
			// Add to the arenaline
			fArenaline = Mathf.Min(fArenaline + 0.075f, 1.5f);
			Equipment.eEquipment.IncrementBossKills();
			Invoke("ShowAdrenaline", 1.5f);
		}
		else if(BaseEnemy.beNearestEnemy.GetComponent<Jojin_Enemy>() != null){
			lhHand.SetTrailColor(false);
			aMain.SetTrigger("Jump_Attack");
		}
		else if(BaseEnemy.beNearestEnemy.GetComponent<Tengu_Enemy>() != null){
			string sAttack = string.Empty;
			lhHand.SetTrailColor(false);

			// Tengu kills play the heavy animation of a different weapon, rotated sword to axe,
			// axe to staff, staff to sword; any other weapon type leaves the trigger name empty.
			switch(lhHand.GetSelectedWeapon().wType){
			case Weapon.WeaponType.Sword : sAttack = "Heavy_Axe"; break;
			case Weapon.WeaponType.Axe : sAttack = "Heavy_Staff"; break;
			case Weapon.WeaponType.Staff : sAttack = "Heavy_Sword"; break;
			}

			aMain.SetTrigger(sAttack);
			// Lose the Arm and possibly die
			BaseEnemy.beNearestEnemy.GetComponent<Tengu_Enemy>().LooseArmOrDie();
		}
		else{
			aMain.SetTrigger("Jump_Start");
			// Generic death call
			BaseEnemy.beNearestEnemy.Suicide();
		}

		// Track equipment performance
		Equipment.eEquipment.IncrementKills();

		// Update critical, true for sure
		UpdateCritical(bCritical, true);

		// Change state, just for safety
		ChangeState(State.Run);
	}

	// Displays second arenaline
	private void ShowAdrenaline(){
		goAdrenaline.SetActive(true);
		Invoke("HideAdrenaline", 1.5f);
	}

	// Hides second arenaline
	private void HideAdrenaline(){
		goAdrenaline.SetActive(false);
	}

	/*
	 * On each type of death, do something different
	 */
	public void Die(Death dType, int iNum = 0){
		// If dead, ignore
		if(sCurrentState == State.Death) return;

		// Clear Ranged Weapon
		if(RangedEnemyWeapon.reWeapon != null){
			Destroy(RangedEnemyWeapon.reWeapon.gameObject);
		}

		// Set critical to 0
		fCritical = 0.0f;
		// Pending adrenaline display calls are cancelled so the overlay cannot reappear after
		// death.
		CancelInvoke("ShowAdrenaline");
		CancelInvoke("HideAdrenaline");
		HideAdrenaline();

		// Type of Kneersite death
		switch(dType){
		case Death.QTE_Obstacle :
			aMain.SetTrigger("Death_Spike");
			BaseEnemy.beNearestEnemy.KillBlood();
			ChangeState(State.Death);
			lhHand.PlaySquelch();
			break;
		case Death.Attack_Enemy :
			aMain.SetTrigger("Death_" + (Random.Range(0,2) == 0 ? "Forward" : "Backward"));
			lhHand.PlaySquelch();
			lhHand.PlayWeaponHit();
			ChangeState(State.Death);
			break;
		case Death.QTE_Enemy :
			// Case 2 delays the cut by half a second; the IsInvoking check stops repeated calls from
			// queuing more than one cut.
			if(iNum == 2){
				if(!IsInvoking("Death_Cut")){
					Invoke("Death_Cut", 0.5f);
				}
				break;
			}
			else Death_Cut();
			break;
		case Death.Switch : 
			aMain.SetTrigger("Death_Chess");
			ChangeState(State.Death);
			lhHand.PlaySquelch();
			break;
		}

		// Death collider
		lhHand.gameObject.layer = LayerMask.NameToLayer("Dead");
	}

	private void Death_Cut(){
		// Type of death
		ChangeState(State.Death);
		lhHand.PlayWeaponHit();
		lhHand.PlaySquelch();

		// Perform the death cut
		srTorsoHat.sprite = srActualHat.sprite;
		srActualHat.sprite = null;
		rbTorso.gameObject.SetActive(true);
		rbTorso.AddForce(new Vector2(-200.0f, 250.0f));
		rbTorso.AddTorque(150.0f);
		aMain.SetTrigger("Death_Cut");
	}

	// Called on revive screen completion, from an animation
	public void StartRunning(){
		ChangeState(State.Run);

		// Collider on in case of death
		lhHand.gameObject.layer = LayerMask.NameToLayer("Default");

		// If revived, continue
		if(bRevived || bCanChoose){
			aMain.Play("Run");

			// Only a fresh start, not a revive, consumes the chosen consumable, so it is spent
			// once per run.
			if(bCanChoose){
				Consumable.cConsumable.Consume();
				aMain.SetTrigger("Jump_Start");
			}

			lhHand.Refresh();
		}

		bRevived = false;
		bCanChoose = false;
	}

	/*
	 * Start QTE, called by obstacle
	 */
	public void Start_QTE(){
		ChangeState(State.QTE_Started);
	}

	/*
	 * The next state of the player's game
	 */
	private void ChangeState(State sNext){
		// Transitions not listed as valid are silently dropped, and the state stays as it was; for
		// example an attack request outside Run does nothing.
		bool bValid = false;

		// Check to see if the state change is valid, record it
		// if it is valid.
		switch(sNext){
		case State.Idle : bValid = (sCurrentState == State.Revive); break;
		// Once in Death the only way out is Revive, which leads to Idle and then Run.
		case State.Run : bValid = (sCurrentState != State.Death); break;
		case State.Normal_Attack :
		case State.Heavy_Attack :
		case State.QTE_Started :
		case State.Special_Attack : bValid = (sCurrentState == State.Run); break;
		case State.Death : bValid = (sCurrentState != State.Death); break;
		case State.Revive : bValid = (sCurrentState == State.Death); break;
		}
		// The change is only recorded here and applied on the next CheckState call, so entry
		// actions run one frame later; a recorded death is not replaced before it is applied.
		if(bValid && (sNextState != State.Death || sCurrentState == State.Death))
			sNextState = sNext;
	}

	/*
	 * Check what the current state is and take the appropriote action
	 */
	private void CheckState(){
		// Just entering the next state, some things happen once
		if(sCurrentState != sNextState){
			// fTime is never reset on a state change, so the one- and two-second attack timeouts
			// below measure from when the run began, not from when the attack started.
			sCurrentState = sNextState;

			switch(sCurrentState){
			case State.Idle : 
				State_Idle();
				break;
			case State.Run :
				State_Run();
				break;
			case State.Normal_Attack : 
				State_Normal_Attack();
				break;
			case State.Heavy_Attack : 
				State_Heavy_Attack();
				break;
			case State.QTE_Started :
				State_QTE();
				break;
			case State.Special_Attack :
				State_Special_Attack();
				break;
			case State.Death :
				State_Death();
				break;
			case State.Revive :
				State_Revive();
				break;
			}
		}
			
		// After starting a state, some things happen over time
		switch(sCurrentState){
		case State.Idle : 
			break;
		case State.Run :
			break;
		case State.Normal_Attack : 
		case State.Heavy_Attack : 
			if(fTime > 1.0f){
				ChangeState(State.Run);
			}
			break;
		case State.QTE_Started :
			break;
		case State.Special_Attack :
			if(fTime > 2.0f){
				ChangeState(State.Run);
			}
			break;
		case State.Death :
			break;
		case State.Revive :
			break;
		}

		// Always move Kneersite forward
		Move();

		// Increment time
		fTime += Time.deltaTime;
	}

	/*
	 * Updates the critical of Kneersite
	 */
	public void UpdateCritical(bool bCrit, bool bQTE = false){
		// An active Whetstone turns every hit into a critical, which also skips the Shield and
		// Riposte protection.
		bCrit = bCrit || Equipment.eEquipment.IsActive(Equipment.EquipmentType.Whetstone);
		if(!bCrit){
			if(Equipment.eEquipment.IsActive(Equipment.EquipmentType.Shield)){
				Equipment.eEquipment.Deactivate();
				return;
			}
			else if(Consumable.cConsumable.IsSelected(Consumable.ConsumableType.Riposte)){
				Consumable.cConsumable.Use();
				return;
			}
		}

		// Increment critical or set to zero, based on what is passed in
		if(Equipment.eEquipment.IsActive(Equipment.EquipmentType.Pendant)){
			// With Pendant a critical hit doubles the count instead of adding one: 6 becomes 12,
			// while 0 stays 0; the Pendant is used up either way.
			fCritical = bCrit ? fCritical * 2.0f : 0.0f;
			Equipment.eEquipment.Deactivate();
		}
		else
			fCritical = bCrit ? fCritical + 1.0f : 0.0f;

		// Check for critical over twenty achievement
		if(fCritical >= 20.0f){
			PlayGamesPlatform.Instance.Events.IncrementEvent("EVENT_ID_HIGH_CRITICAL", (uint)fCritical);
			Social.ReportProgress("ACHIEVEMENT_ID_CRITICAL_TWENTY", 100.0f, (bool success) => {});
		}

		// Track equipment performance
		if(bCrit){
			Equipment.eEquipment.IncrementCriticalHits();
			if(bQTE)
				Equipment.eEquipment.IncrementCriticalQTEs();
		}

		// Chance to award gold at a critical of 10 and at every multiple of 20
		int iGoldChance = 0;
		// At a critical of 10 the gold chance is 1 in 20, or 1 in 10 when the complete pack is
		// owned; at 20, 40, 60 it is 1 in 10, or 1 in 5.
		if((int)fCritical == 10){
			iGoldChance = ShopAssets.DMS_IAP_COMPLETE_PACK.GetBalance() > 0 ? 10 : 20;
		}
		else if(fCritical > 0.0f && ((int)fCritical) % 20 == 0){
			iGoldChance = ShopAssets.DMS_IAP_COMPLETE_PACK.GetBalance() > 0 ? 5 : 10;
		}

		// Choji oil doubles the chance
		if(Consumable.cConsumable.IsSelected(Consumable.ConsumableType.Choji_Oil)){
			// Halving the range doubles the chance: 1 in 20 becomes 1 in 10; a range of 1 gives a
			// certain award.
			iGoldChance /= 2;
		}

		// Call the method
		if(iGoldChance > 0 && Random.Range(0, iGoldChance) == 0){
			UI_Controller.uiController.IncrementGold(1);

			// Awarding the court jester achievement
			if(Consumable.cConsumable.IsSelected(Consumable.ConsumableType.Choji_Oil)){
				PlayGamesPlatform.Instance.IncrementAchievement("ACHIEVEMENT_ID_COURT_JESTER", 1, (bool s) => {});
			}
		}
	}

	/*
	 * Constantly moves Kneersite
	 */
	private void Move(){
		Vector3 v = Vector3.right;

		// If Kneersite is on a ground level that moves with the sprite, move Knersite 
		// at the factor needed
		if(lhHand.GetComponent<Ground_Level>() != null && lhHand.GetComponent<Ground_Level>().bMoveWithSprite){
			// On a sloped ground level the direction tilts upward, then is normalised so speed
			// along the slope equals the flat speed.
			v += Vector3.up * 0.27135417f;
			v.Normalize();
		}

		transform.Translate(v * fMoveSpeed * Time.deltaTime * (Equipment.eEquipment.IsActive(Equipment.EquipmentType.Chain) ? 0.8f : 1.0f));
		if(fMoveSpeed > 0.0f){
			// Score grows only while moving: 10 points per second times the score multiplier, so a
			// 1.5 multiplier gives 15 per second.
			fScore += 10 * Time.deltaTime * fScoreMultiplier;
		}
	}
		
	/*
	 * All of the possible states for the player to be in
	 */
	private void State_Idle(){
		fMoveSpeed = 0.0f;
	}

	private void State_Run(){
		// If in chooser, update values
		if(Chooser_UI.cChooser != null){
			// Set weapon values
			Weapon w = lhHand.GetSelectedWeapon();
			fWeaponSpeed = w.fSpeedMulti;
			// Weapon values are reloaded only while the chooser exists, which holds at the start
			// of a run before it closes.
			fCritMultiplier = w.fCriticalMulti + (Consumable.cConsumable.IsSelected(Consumable.ConsumableType.Sharpened_Edge) ? 0.25f : 0.0f);
			fWeaponRange = w.fRangeMulti;
			fScoreMultiplier = w.fScoreMulti * (Consumable.cConsumable.IsSelected(Consumable.ConsumableType.On_Point) ? 1.5f : 1.0f);
			fCriticalDuration = fBaseCritDuration * fWeaponRange * (Consumable.cConsumable.IsSelected(Consumable.ConsumableType.Critical_Striking) ? 1.25f : 1.0f);

			Chooser_UI.cChooser.CloseAll();
		}

		// Calculate movespeed
		SetMoveSpeed();
	}

	private void SetMoveSpeed(){
		// Example: base 6 times weapon speed 1.0 times Tread Lightly 0.9 times adrenaline 1.2
		// gives 6.48 metres per second.
		fMoveSpeed = fBaseSpeed * fWeaponSpeed * (Consumable.cConsumable.IsSelected(Consumable.ConsumableType.Tread_Lightly) ? 0.9f : 1.0f)
						* (Consumable.cConsumable.IsSelected(Consumable.ConsumableType.Quicken_Pace) ? 1.1f : 1.0f) * fArenaline;
	}

	private void State_Normal_Attack(){
		// Play weapon swing sound
		lhHand.PlayWeaponSwing();

		// Play proper animation
		string sAttack = string.Empty;
		switch(lhHand.GetSelectedWeapon().wType){
		case Weapon.WeaponType.Sword : sAttack = "Normal_Sword"; break;
		case Weapon.WeaponType.Axe : sAttack = "Normal_Axe"; break;
		case Weapon.WeaponType.Staff : sAttack = "Normal_Staff"; break;
		}
		aMain.SetTrigger(sAttack);

		// If the closest enemy is at the correct location, kill the enemy all the way
		if(BaseEnemy.beNearestEnemy != null
			&& (BaseEnemy.beNearestEnemy.GetComponent<NormalEnemy>() != null
				|| BaseEnemy.beNearestEnemy.GetComponent<Jojin_Enemy>() != null
				|| BaseEnemy.beNearestEnemy.GetComponent<Ronin_Enemy>() != null) ){
			if(BaseEnemy.beNearestEnemy.bCanBeKilled){
				lhHand.PlayWeaponHit();
				UpdateCritical(BaseEnemy.beNearestEnemy.bInCritical);
				Equipment.eEquipment.IncrementKills();
				BaseEnemy.beNearestEnemy.DeathStart(true);
			}else{
				// A swing that reaches no killable enemy breaks the combo without going through
				// the Shield or Riposte checks.
				fCritical = 0.0f;
			}
		}else{
			fCritical = 0.0f;
		}
	}

	private void State_Heavy_Attack(){
		// Play weapon swing sound
		lhHand.PlayWeaponSwing();

		// Jump to proper weapon attack
		string sAttack = string.Empty;
		switch(lhHand.GetSelectedWeapon().wType){
		case Weapon.WeaponType.Sword : sAttack = "Heavy_Sword"; break;
		case Weapon.WeaponType.Axe : sAttack = "Heavy_Axe"; break;
		case Weapon.WeaponType.Staff : sAttack = "Heavy_Staff"; break;
		}
		aMain.SetTrigger(sAttack);

		// If the enemy is at the close location, kill it all the way
		if(BaseEnemy.beNearestEnemy != null && BaseEnemy.beNearestEnemy.bCanBeKilled){
			lhHand.PlayWeaponHit();
			UpdateCritical(BaseEnemy.beNearestEnemy.bInCritical);
			Equipment.eEquipment.IncrementKills();
			Equipment.eEquipment.IncrementHeavyKills();
			// Heavy attacks kill any killable enemy type, unlike normal attacks, which are limited
			// to the three listed kinds.
			BaseEnemy.beNearestEnemy.DeathStart(false);
		}else{
			fCritical = 0.0f;
		}
	}

	private void State_QTE(){}

	private void State_Special_Attack(){}

	private void State_Death(){
		// De-acceleration
		fMoveSpeed = 0.0f;
		// Restores normal time in case a slowed time scale was active when the player died.
		Time.timeScale = 1.0f;

		// Revive check
		rsReviveScreen.SetCallback((bool success) => {
			if(success){
				ChangeState(State.Revive);
			}else{
				esEndScreen.gameObject.SetActive(true);
			}
		});
	}

	private void State_Revive(){
		// Get rid of the ending screens
		ChangeState(State.Idle);
	
		if(BaseEnemy.beNearestEnemy != null && BaseEnemy.beNearestEnemy.bCanBeKilled){
			BaseEnemy.beNearestEnemy.Suicide();
		}

		// Put the torso of Kneersite back together
		rbTorso.transform.localPosition = v3TorsoLocation;
		rbTorso.transform.localRotation = qTorsoRotation;
		rbTorso.gameObject.SetActive(false);

		bRevived = true;
		dsSwitch.Released();
	}
		
	/*
	 * Restarts the current game
	 */
	public void Reset(bool bQuick){
		bQuickRestart = bQuick;
		bCanChoose = true;
		Loading_UI.lLoading.RestartLevel();
	}
		
	/*
	 * Start of the game for Kneersite
	 */
	void Awake(){
		// Set pointer
		kPlayer = this;
	}

	// Use this for initialization
	void Start () {
		qKillTimes = new Queue<float>(5);

		// Setting the variables that needs to be set
		fArenaline = 1.0f;
		fBaseSpeed = 6.0f;
		fBaseCritDuration = 0.5f;
		fMaxCritical = 0.0f;
		sCurrentState = State.Idle;
		bCanChoose = true;
		bRevived = false;
		v3TorsoLocation = rbTorso.transform.localPosition;
		qTorsoRotation = rbTorso.transform.localRotation;
		Tengu_Enemy.Reset();

		// Set the shard value and gold values
		foreach(Shards_UI s in Shards_UI.instances){
			if(s != null){
				s.Refresh();
			}
		}
		foreach(Gold_UI gui in Gold_UI.instances){
			if(gui != null){
				gui.Refresh();
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Do not allow the hands to step to the side
		lhHand.transform.localPosition = new Vector3(0.0f, lhHand.transform.localPosition.y, 0.0f);

		// Move the player
		CheckState();

		// If critical is higher than max critical, increase max critical
		if(fMaxCritical < fCritical){
			fMaxCritical = fCritical;
		}

		// Checking the critcal
		fCriticalDuration = fBaseCritDuration * fWeaponRange * (Equipment.eEquipment.IsActive(Equipment.EquipmentType.Tea) ? 1.5f : 1.0f) * (Consumable.cConsumable.IsSelected(Consumable.ConsumableType.Critical_Striking) ? 1.25f : 1.0f);
	}
}
