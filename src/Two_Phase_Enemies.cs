/*
 * Base for enemies that need two hits. The phase moves from Idle or First_Attack to Recovery on
 * the first hit, and a hit in Recovery or Second_Attack starts the base death. Subclasses supply
 * the three animation hooks, and FirstOrSecondAttack picks one from the current phase. DeathStart
 * routes every kill through this phase logic, while ForceDeath skips it. KillPlayer lets active
 * equipment save the player.
 */
using UnityEngine;

public abstract class Two_Phase_Enemies : BaseEnemy {
	protected enum Phase {
		Idle,
		First_Attack,
		Recovery,
		Second_Attack
	};
	/// <summary>
	/// Changed only by RecoveryOrDeath and FirstOrSecondAttack.
	/// </summary>
	protected Phase phCurrentPhase;
	public AudioSource asMainSource;
	public AudioSource asEffectSource;
	public AudioClip[] acHitSounds;
	public AudioClip acRecoverSound;

	protected abstract void First_Attack ();
	protected abstract void Recover ();
	protected abstract void Second_Attack ();

	// Use this for initialization
	void Start () {
		base.Start ();
		phCurrentPhase = Phase.Idle;
	}

	private void RecoveryOrDeath() {
		// Used by Update and counts as a normal attack.
		RecoveryOrDeath (true);
	}

	private void RecoveryOrDeath(bool bNormalAttack) {
		// First hit: staggers into Recovery with the recover sound and a random hit sound instead
		// of dying.
		if (phCurrentPhase == Phase.Idle || phCurrentPhase == Phase.First_Attack) {
			Recover();
			phCurrentPhase = Phase.Recovery;
			asEffectSource.clip = acRecoverSound;
			asEffectSource.Play ();
			asMainSource.clip = acHitSounds[Random.Range (0, acHitSounds.Length)];
			asMainSource.Play ();
		} else if (phCurrentPhase == Phase.Recovery || phCurrentPhase == Phase.Second_Attack) {
			asMainSource.clip = acHitSounds[Random.Range (0, acHitSounds.Length)];
			asMainSource.Play ();
			GooglePlayGames.PlayGamesPlatform.Instance.Events.IncrementEvent("YOUR_GPGS_EVENT_ID_ONE_IN_A_MILLION", 1);
			base.DeathStart(bNormalAttack);
		}
	}

	public override void KillPlayer () {
		// Checked in order Armour, Shogun, Gloves. Armour and Gloves also reset the player's
		// critical state and deactivate the equipment, while Shogun kills the enemy and stays
		// active. The player dies only when none is active.
		if (Equipment.eEquipment.IsActive(Equipment.EquipmentType.Armour)) {
			Kneersite.kPlayer.UpdateCritical(false, false);
			ForceDeath ();
			Equipment.eEquipment.Deactivate ();
		} else if (Equipment.eEquipment.IsActive (Equipment.EquipmentType.Shogun)) {
			ForceDeath ();
		} else if (Equipment.eEquipment.IsActive (Equipment.EquipmentType.Gloves)) {
			Kneersite.kPlayer.UpdateCritical(false, false);
			ForceDeath ();
			Equipment.eEquipment.Deactivate ();
		} else {
			base.KillPlayer ();
		}
	}

	protected void FirstOrSecondAttack() {
		if (phCurrentPhase == Phase.Idle || phCurrentPhase == Phase.First_Attack) {
			First_Attack ();
			phCurrentPhase = Phase.First_Attack;
		} else if (phCurrentPhase == Phase.Recovery || phCurrentPhase == Phase.Second_Attack) {
			Second_Attack ();
			phCurrentPhase = Phase.Second_Attack;
		}
	}

	public virtual void Update () {
		// An inactive enemy that has fallen behind the player, with its animator in a state tagged
		// Idle, is resolved as a hit.
		if (transform.position.x - Kneersite.kPlayer.transform.position.x < 0) {
			if (GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsTag ("Idle") && !bActive) {
				RecoveryOrDeath ();
			}
		}
		if (!bActive) {
			return;
		}
		fDistance = Mathf.Abs (transform.position.x - Kneersite.kPlayer.transform.position.x);
		// Example: fMinAttackDistance 2 means anything under 5 units calls the First_Attack hook
		// directly, without changing the phase.
		if (fDistance < fMinAttackDistance * 2.5f) {
			if (phCurrentPhase != Phase.First_Attack) {
				First_Attack ();
			}
		} else {
			// Records this enemy as nearest when it beats the stored nearest distance.
			if (fDistance < fNearestEnemyDist) {
				beNearestEnemy = this;
				fNearestEnemyDist = fDistance;
			}

			// Latches true once the enemy comes within fMaxAttackDistance and is never cleared
			// here.
			if (!bCanBeKilled) {
				bCanBeKilled = fDistance < fMaxAttackDistance;
			}
			// Both bounds are exclusive, so a distance exactly on either edge counts as outside.
			if (fDistance > fMinCriticalDistance && fDistance < fMaxCriticalDistance) {
				bInCritical = true;
				EnterCritical ();
			} else {
				bInCritical = false;
				ExitCritical ();
			}
		}
	}

	public override void DeathStart(bool bNormalAttack) {
		RecoveryOrDeath (bNormalAttack);
	}

	/// <summary>
	/// Skips the phase logic, so a single call kills even from Idle.
	/// </summary>
	public void ForceDeath() {
		base.DeathStart (true);
	}

	protected override void EnterCritical () {
		// The null check is needed because subclasses such as Jojin destroy goCritical.
		if (goCritical != null) {
			goCritical.SetActive(true);
		}
	}
	
	protected override void ExitCritical () {
		if (goCritical != null) {
			goCritical.SetActive(false);
		}
	}
}
