/*
 * Base behaviour for enemies that approach the player along the x axis. Each frame Update measures
 * the horizontal distance to the player, records the nearest live enemy in shared static fields,
 * and switches the critical window through the subclass hooks EnterCritical and ExitCritical. If
 * the player gets closer than fMinAttackDistance, active equipment may absorb the encounter
 * through Suicide; otherwise Kill runs. Death runs in order: DeathStart clears bActive and pays
 * shards, then Die proceeds only once bActive is false, reports events, and lets subclass
 * overrides pick a DeathAnimation.
 */
using UnityEngine;

public abstract class BaseEnemy : MonoBehaviour {
	
	public float					fMinCriticalDistance;
	public float					fMaxCriticalDistance;
	public float					fMaxAttackDistance;
	public float					fMinAttackDistance;
	  
	public bool						bInCritical;
	public bool						bCanBeKilled;
	
	public GameObject				goCritical;
	public GameObject				goVerticalCut;
	public GameObject				goHead;

	public GameObject[]				goKillBloodEffects;
	
	protected float					fDistance;

	protected int 					iShards;
	
	/// <summary>
	/// Shared by every enemy: the closest distance seen and its owner; Start and Die reset the
	/// distance to float.MaxValue so another enemy can take over.
	/// </summary>
	public static BaseEnemy			beNearestEnemy;
	public static float				fNearestEnemyDist;

	public Kneersite.Death			dDeathType;
	
	protected bool					bNormalDeath;
	
	protected bool					bActive;

	// Use this for initialization
	protected void Start () {
		fNearestEnemyDist				= float.MaxValue;
		
		bInCritical						= false;
		bCanBeKilled					= false;
		
		bActive						= true;
		
		fMinCriticalDistance			= 1.5f;
		// The critical window ends where the player can cover the distance within the critical
		// duration; e.g. move speed 5 and duration 0.5 give 1.5 + 2.5 = 4, attack distance 4.5,
		// and weapon range 2 gives 1.5 - 0.5 * 1 = 1.
		fMaxCriticalDistance			= fMinCriticalDistance + Kneersite.kPlayer.fMoveSpeed * Kneersite.kPlayer.fCriticalDuration;
		fMaxAttackDistance				= fMaxCriticalDistance + 0.5f;
		fMinAttackDistance				= fMinCriticalDistance - 0.5f * Mathf.Min(Kneersite.kPlayer.fWeaponRange, 1f);
		
		dDeathType						= Kneersite.Death.Attack_Enemy;
	}
	
	/// <summary>
	/// Two-phase and Tengu enemies die through their own handlers; any other enemy goes through
	/// DeathStart(false) and then Die.
	/// </summary>
	public void Suicide () {
		if (GetComponent<Two_Phase_Enemies>() != null) {
			GetComponent<Two_Phase_Enemies>().ForceDeath();
		} else if (GetComponent<Tengu_Enemy>() != null) {
			GetComponent<Tengu_Enemy>().LooseArmOrDie();
		} else {
			DeathStart(false);
	
			// An obstacle's DeathStart has already called Die.
			if (GetComponent<Obstacle>() == null) {
				Die();
			}
		}
	}

	// Update is called once per frame
	protected void Update () {
	
		// An inactive enemy whose animator has returned to an Idle-tagged state after the player
		// has passed it finishes its death here.
		if (transform.position.x - Kneersite.kPlayer.transform.position.x < 0 && GetComponent<Animator>() != null) {
			if (GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsTag("Idle") && !bActive) {
				Suicide();
			}
		}
		
		if (!bActive) {
			return;
		}

		fDistance						= Mathf.Abs(transform.position.x - Kneersite.kPlayer.transform.position.x);

		// Player has passed despite defensive measures
		if (fDistance < fMinAttackDistance) {
			// Checked in order: Armour covers only normal and heavy enemies and is used up, Shogun
			// covers any enemy and stays active, Gloves covers ranged enemies and obstacles and is
			// used up; otherwise the enemy kills the player.
			if (Equipment.eEquipment.IsActive(Equipment.EquipmentType.Armour) && (GetComponent<NormalEnemy>() != null || GetComponent<HeavyEnemy>() != null)) {
				Kneersite.kPlayer.UpdateCritical(false, false);
				Suicide ();
				Equipment.eEquipment.Deactivate ();
			} else if (Equipment.eEquipment.IsActive(Equipment.EquipmentType.Shogun)) {
				Suicide ();
			} else if (Equipment.eEquipment.IsActive(Equipment.EquipmentType.Gloves) && (GetComponent<RangedEnemy>() != null || GetComponent<Obstacle>() != null)) {
				Kneersite.kPlayer.UpdateCritical(false, false);
				Suicide ();
				Equipment.eEquipment.Deactivate();
			} else {
				Kill ();
			}
			return;
		}

		// Only a strictly smaller distance replaces the record, so the nearest enemy changes only
		// after Die or Start resets it.
		if (fDistance < fNearestEnemyDist) {
			beNearestEnemy			= this;
			fNearestEnemyDist		= fDistance;
		}

		// Once inside attack distance this stays true; nothing here clears it.
		if (!bCanBeKilled) {
			bCanBeKilled			= fDistance < fMaxAttackDistance;
		}

		// Both bounds are exclusive; with bounds 1.5 and 4, a distance of 2 enters critical and a
		// distance of 4 exits it.
		if (fDistance > fMinCriticalDistance && fDistance < fMaxCriticalDistance) {
			bInCritical				= true;
			EnterCritical();
		} else {
			bInCritical				= false;
			ExitCritical();
		}
	
	}

	protected abstract void	EnterCritical();
	protected abstract void	ExitCritical();
	
	/// <summary>
	/// Returns false while the enemy is still active, so overrides that check the result play a
	/// death animation only after DeathStart has run.
	/// </summary>
	public virtual bool Die () {
		if (bActive) {
			return false;
		}
			
		fNearestEnemyDist				= float.MaxValue;
		
		if (GetComponent<NormalEnemy>() != null) {
			GooglePlayGames.PlayGamesPlatform.Instance.Events.IncrementEvent("EVENT_ID_NORMAL_ENEMY_KILLED", 1);
		} else if (GetComponent<HeavyEnemy>() != null) {
			GooglePlayGames.PlayGamesPlatform.Instance.Events.IncrementEvent("EVENT_ID_HEAVY_ENEMY_KILLED", 1);
		} else if (GetComponent<MiniBossEnemy>() != null) {
			GooglePlayGames.PlayGamesPlatform.Instance.Events.IncrementEvent("EVENT_ID_MINIBOSS_KILLED", 1);
			GooglePlayGames.PlayGamesPlatform.Instance.IncrementAchievement("ACHIEVEMENT_ID_MINIBOSS_KILLS", 1, (bool success) => {
				return;
			});
		}
		GooglePlayGames.PlayGamesPlatform.Instance.Events.IncrementEvent("EVENT_ID_ENEMY_KILLED", 1);
		
		gameObject.layer				= LayerMask.NameToLayer("Dead");
		Kneersite.kPlayer.AddKillTime(Time.realtimeSinceStartup);

		// An obstacle loses only this component and keeps its GameObject; an enemy with neither
		// Animator nor cut prefab is removed whole, and the rest stay for the subclass's
		// DeathAnimation.
		if (GetComponent<Obstacle>() != null) {
			Destroy(this);
			return true;
		} else if (GetComponent<Animator>() == null && goVerticalCut == null) {
			Destroy (gameObject);
			return true;
		}
		return true;
	}

	/// <summary>
	/// A miniboss grants one gold with a 1-in-4 chance, or always when the complete pack is owned.
	/// </summary>
	protected void DeathAnimation (bool bCut, bool bForward, bool bHeadless, bool bStickyHead) {
		if (GetComponent<MiniBossEnemy>() != null) {
			if (Random.Range(0, 4) == 0 || Soomla.Store.ShopAssets.DMS_IAP_COMPLETE_PACK.GetBalance() > 0)
			    UI_Controller.uiController.IncrementGold(1);
		}

		gameObject.layer					= LayerMask.NameToLayer("Dead");
		AudioSource		asAudio				= GetComponent<AudioSource>();
		if (asAudio != null) {
			asAudio.Stop();
			if (bCut || bHeadless || GetComponent<RangedEnemy>() != null) {
				asAudio.clip				= SoundContainer.esInstance.acSquelch[Random.Range(0, SoundContainer.esInstance.acSquelch.Length)];
			} else {
				asAudio.clip				= SoundContainer.esInstance.acDeathSounds[Random.Range(0, SoundContainer.esInstance.acDeathSounds.Length)];
			}
			asAudio.Play();
		}
		// The cut path needs goVerticalCut, a SpriteRenderer and goCritical; the spawned cut
		// object is removed after 3 seconds and the enemy immediately.
		if (bCut) {
			GameObject		goCut			= Instantiate(goVerticalCut, transform.position, transform.rotation) as GameObject;
			GetComponent<SpriteRenderer>().enabled				= false;
			
			Destroy(goCut, 3);
			goCritical.SetActive(false);
			Destroy(gameObject);
			return;
		}

		// Builds the trigger name, e.g. forward and headless give "Death_Forward_Headless".
		string			sAnimationName	= "Death_" + (bForward ? "Forward" : "Backward") + (bHeadless ? "_Headless" : string.Empty);
		Debug.ClearDeveloperConsole();
		GetComponent<Animator>().SetTrigger(sAnimationName);
		if (goHead != null && bHeadless) {
			// A sticky head is parented to the player's head location and made kinematic;
			// otherwise it is flung up and to the right with a spin and removed after 5 seconds.
			if (bStickyHead) {
				goHead.SetActive(true);
				goHead.transform.parent		= Kneersite.kPlayer.lhHand.tHeadLocation;
				goHead.GetComponent<Rigidbody2D>().isKinematic	= true;
			} else  {
				goHead.SetActive(true);
				goHead.transform.parent		= null;
				goHead.GetComponent<Rigidbody2D>().AddForce(new Vector2(400, 250));
				goHead.GetComponent<Rigidbody2D>().AddTorque(-10);
				
				Destroy(goHead, 5);
			}
		}
		
		if (goCritical != null) {
			goCritical.SetActive(false);
		}

		// The GameObject stays 2 seconds for the animation, while this component goes at once so
		// Update stops.
		Destroy(gameObject, 2);
		Destroy(this);
	}

	/// <summary>
	/// Clearing bActive first lets the following Die call proceed. Shards pay out, e.g. 2 shards
	/// with Cat, Metal Detector and the complete pack give (2 * 2 + 1) * 2 = 10; zeroing iShards
	/// makes a second call pay nothing.
	/// </summary>
	public virtual void DeathStart (bool bNormalAttack) {
		bActive							= false;
		
		if (iShards > 0) {
			ExpansionWeapons.GiveRandomBlueprint();

			Kneersite.kPlayer.fShards			+= (iShards * (Equipment.eEquipment.IsActive(Equipment.EquipmentType.Cat) ? 2 : 1) + (Consumable.cConsumable.IsSelected(Consumable.ConsumableType.Metal_Detector) ? 1 : 0)) * (Soomla.Store.ShopAssets.DMS_IAP_COMPLETE_PACK.GetBalance() > 0 ? 2 : 1);
		}
		iShards							= 0;
	
		bNormalDeath					= bNormalAttack;
		
		// Obstacles don't have an animator component, hence we must call Die() over here
		if (GetComponent<Obstacle>() != null) {
			Die();
		}
	}
	
	/// <summary>
	/// Ignored once inactive. With an Animator it triggers "Attack", without one it shows blood;
	/// the player dies here directly only when there is no critical marker.
	/// </summary>
	public void Kill () {
		if (!bActive) {
			return;
		}
		
		// Death Animations
		if (GetComponent<Animator>() != null) {
			GetComponent<Animator>().SetTrigger("Attack");
		} else {
			KillBlood();
		}

		// DeactivateCritical
		if (goCritical != null) {
			goCritical.SetActive(false);
		} else {
			KillPlayer();
		}
	}
	
	/// <summary>
	/// Does nothing once inactive, and reports the enemy's dDeathType as the cause.
	/// </summary>
	public virtual void KillPlayer () {
		if (!bActive) {
			return;
		}
		
		if (goCritical != null) {
			goCritical.SetActive(false);
		}
		Kneersite.kPlayer.Die(dDeathType, 0);
	}
	
	/// <summary>
	/// Blood effects show only for enemies without a critical marker.
	/// </summary>
	public void KillBlood () {
		if (goCritical != null) {
			return;
		}
		
		foreach (GameObject goBlood in goKillBloodEffects) {
			goBlood.SetActive(true);
		}
	}
}
