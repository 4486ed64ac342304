/*
 * Heavy enemy worth 2 shards that shows its critical marker directly, so goCritical must be
 * assigned; on death it rolls cut, headless and head-handling flags by weapon type.
 */
using UnityEngine;

public class HeavyEnemy : BaseEnemy {

	// Use this for initialization
	new void Start () {
		base.Start();

		iShards		= 2;
	}
	
	// Update is called once per frame
	new void Update () {
		base.Update();
	}

	protected override void EnterCritical() {
		goCritical.SetActive(true);
	}
	
	protected override void ExitCritical() {
		goCritical.SetActive(false);
	}
	
	public override bool Die () {
		if (!base.Die()) {
			return false;
		}

		bool			bAttackDir				= Random.Range(0, 2) == 0;

		bool			bCut					= false;
		bool			bHeadless				= false;
		bool			bSwordAnim				= false;

		// E.g. critical 5 and score 200 give 20 - 8 = 12, so each roll succeeds 1 time in 12; the
		// floor of 1 makes every roll succeed.
		int				iCritDifficulty			= Mathf.Max(1, 20 - (int)(Kneersite.kPlayer.fCritical + 0.015f * Kneersite.kPlayer.fScore));
		switch (Kneersite.kPlayer.lhHand.GetSelectedWeapon().wType) {
		case Weapon.WeaponType.Sword:
			bSwordAnim				= Random.Range(0, 2) == 0;
			bHeadless				= Random.Range(0, iCritDifficulty) == 0;
			// Sword and staff can roll both cut and headless; DeathAnimation takes the cut path
			// first.
			bCut					= Random.Range(0, iCritDifficulty) == 0;				
			break;
		case Weapon.WeaponType.Staff:
			bSwordAnim				= Random.Range(0, 2) == 0;
			bHeadless				= Random.Range(0, iCritDifficulty) == 0;
			bCut					= Random.Range(0, iCritDifficulty) == 0;	
			break;
		case Weapon.WeaponType.Axe:
			bCut					= false;
			bSwordAnim				= false;
			bHeadless				= Random.Range(0, iCritDifficulty) == 0;
			break;
		}
		
		DeathAnimation(bCut, bAttackDir, bHeadless, bSwordAnim);
		
		return true;
	}
}
