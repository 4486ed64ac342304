/*
 * Basic enemy worth 1 shard with an optional critical marker; on death the weapon type and whether
 * DeathStart came from a normal attack decide the animation flags.
 */
using UnityEngine;

public class NormalEnemy : BaseEnemy {

	// Use this for initialization
	new void Start () {
		base.Start();

		iShards		= 1;
	}
	
	// Update is called once per frame
	new void Update () {
		base.Update();
	}
	
	protected override void EnterCritical() {
		if (goCritical != null) {
			goCritical.SetActive(true);
		}
	}
	
	protected override void ExitCritical() {
		if (goCritical != null) {
			goCritical.SetActive(false);
		}
	}
	
	public override bool Die () {
		if (!base.Die()) {
			return false;
		}
		
		bool			bAttackDir				= Random.Range(0, 2) == 0;
		
		bool			bCut					= false;
		bool			bHeadless				= false;
		bool			bSwordAnim				= false;

		// Same difficulty as the other enemies: higher critical and score lower the denominator,
		// never below 1.
		int				iCritDifficulty			= Mathf.Max(1, 20 - (int)(Kneersite.kPlayer.fCritical + 0.015f * Kneersite.kPlayer.fScore));
		switch (Kneersite.kPlayer.lhHand.GetSelectedWeapon().wType) {
		case Weapon.WeaponType.Sword:
			bSwordAnim				= false;
			// A normal attack rolls for a headless death, any other death rolls for a cut.
			if (bNormalDeath) {
				bHeadless			= Random.Range(0, iCritDifficulty) == 0;
				bCut				= false;
			} else {
				bCut				= Random.Range(0, iCritDifficulty) == 0;
				bHeadless			= false;
			}
			break;
		case Weapon.WeaponType.Staff:
			bSwordAnim				= true;
			if (bNormalDeath) {
				bHeadless			= Random.Range(0, iCritDifficulty) == 0;
				bCut				= false;
			} else {
				bCut				= Random.Range(0, iCritDifficulty) == 0;
				bHeadless			= false;
			}
			break;
		// The axe never cuts; only a normal attack keeps the head on the player.
		case Weapon.WeaponType.Axe:
			bCut					= false;
			if (bNormalDeath) {
				bSwordAnim			= true;
				bHeadless			= Random.Range(0, iCritDifficulty) == 0;
			} else {
				bSwordAnim			= false;
				bHeadless			= Random.Range(0, iCritDifficulty) == 0;
			}
			break;
		}
		
		DeathAnimation(bCut, bAttackDir, bHeadless, bSwordAnim);
		
		return true;
	}
}
