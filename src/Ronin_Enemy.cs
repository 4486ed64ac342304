/*
 * A two-phase enemy worth 6 shards. It ignores normal hits until it reaches Recovery or
 * Second_Attack. Relocate slides it forward and halves its minimum attack distance. On death it
 * drops body parts at random, with odds set by the player's critical value and score.
 */
using UnityEngine;

public class Ronin_Enemy : Two_Phase_Enemies {
	private bool bRelocating;
	private Vector3 v3Target;

	// Use this for initialization
	void Start () {
		base.Start ();
		iShards = 6;
	}
	
	protected override void First_Attack () {
		GetComponent<Animator>().SetTrigger("First_Attack");
	}

	protected override void Recover () {
		GetComponent<Animator>().SetTrigger("Recover");
	}

	public override void DeathStart(bool bNormalAttack) {
		// Non-normal attacks always pass through; normal attacks only count in Recovery or
		// Second_Attack.
		if ((bNormalAttack && (phCurrentPhase == Phase.Recovery || phCurrentPhase == Phase.Second_Attack)) || !bNormalAttack) {
			base.DeathStart(bNormalAttack);
		}
	}

	public void Relocate () {
		bRelocating = true;
		// Each call halves the distance again, so two calls leave a quarter of it.
		fMinAttackDistance /= 2;
		v3Target = transform.position + Vector3.right * Kneersite.kPlayer.fMoveSpeed;
		GetComponent<Animator>().ResetTrigger("First_Attack");
	}

	public override void Update() {
		if (bRelocating) {
			// Each frame covers 5×deltaTime of the remaining gap, so the approach slows as it
			// nears v3Target.
			transform.position = Vector3.Lerp(transform.position, v3Target, Time.deltaTime * 5f);
		}

		base.Update();
	}
	
	protected override void Second_Attack () {
		// Reuses the First_Attack trigger for the second attack.
		GetComponent<Animator>().SetTrigger("First_Attack");
	}

	public override bool Die() {
		if (!base.Die()) {
			return false;
		}
		bool bSmall = true;
		bool bTorso = false;
		bool bHead = false;
		bool bArm = false;
		// Example: fCritical 5 and fScore 400 give 5 + 6 = 11, so iInverseFrequency is 9 and head
		// and torso each drop with a 1-in-9 chance; the floor of 1 makes them certain.
		int iInverseFrequency = Mathf.Max (1, 20 - ((int)(Kneersite.kPlayer.fCritical + .015f * Kneersite.kPlayer.fScore)));
		switch (Kneersite.kPlayer.lhHand.GetSelectedWeapon().wType) {
		case Weapon.WeaponType.Sword:
			// Random.Range with int bounds excludes the maximum, so this is a 50% chance.
			bArm = Random.Range(0, 2) == 0;
			bHead = Random.Range(0, iInverseFrequency) == 0;
			bTorso = Random.Range(0, iInverseFrequency) == 0;
			break;
		case Weapon.WeaponType.Staff:
			bArm = Random.Range(0, 2) == 0;
			bHead = Random.Range(0, iInverseFrequency) == 0;
			bTorso = Random.Range(0, iInverseFrequency) == 0;
			break;
		// The axe never severs the arm or torso, and weapon types not listed leave every part
		// attached.
		case Weapon.WeaponType.Axe:
			bTorso = false;
			bArm = false;
			bHead = Random.Range(0, iInverseFrequency) == 0;
			break;
		}

		StaticHelper.IncrementRoninKills();

		DeathAnimation(bTorso, bSmall, bHead, bArm);
		return true;
	}
}
