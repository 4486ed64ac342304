/*
 * Ranged enemy worth 3 shards whose QTE range is 1.95 times the attack distance; Throw launches
 * its projectile and starts a one-swipe QTE.
 */
using UnityEngine;

public class RangedEnemy : QTEEnemy {
	
	public GameObject	goThrowable;
	public Transform	tSpawnPoint;

	// Use this for initialization
	void Start () {
		base.Start();
		
		iShards		= 3;
		
		fQTERange		= fMaxAttackDistance * 1.95f;
		iQTECount		= 1;
		
		dDeathType		= Kneersite.Death.Attack_Enemy;
	}
	
	// Update is called once per frame
	void Update () {
		base.Update();
	}
	
	public override bool Die () {
		if (!base.Die()) {
			return false;
		}
		
		int	iCritDifficulty				= Mathf.Max(1, 20 - (int) (Kneersite.kPlayer.fCritical + 0.015f * Kneersite.kPlayer.fScore));
		// The attack direction is rolled with the critical difficulty too, so forward deaths
		// become likelier as it drops.
		bool	bAttackDir					= Random.Range(0, iCritDifficulty) == 0;
		bool	bHeadless					= Random.Range(0, iCritDifficulty) == 0;
		bool	bCut						= false;
		bool	bSwordAnim					= false;
		
		DeathAnimation(bCut, bAttackDir, bHeadless, bSwordAnim);
		
		return true;
	}
	
	/// <summary>
	/// The projectile gets this enemy as parent, and the QTE uses a one-element array holding the
	/// default swipe value.
	/// </summary>
	public void Throw () {
		GameObject		goWeapon					= Instantiate(goThrowable, tSpawnPoint.position, tSpawnPoint.rotation) as GameObject;
		goWeapon.GetComponent<RangedEnemyWeapon>().reParent	= this;
		QTE_Controller.qteController.MakeQTE(iQTECount, new QTE_Controller.Swipe[1]);
		bQTEStarted					= true;
	}
}
