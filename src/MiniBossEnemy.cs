/*
 * Miniboss worth 10 shards whose QTE starts at 1.95 times the attack distance with 2 swipes; the
 * Oath consumable shortens this to 1.7 times with 1 swipe. Its death is always headless with a
 * flung head, plus a blood splatter on the UI.
 */
using UnityEngine;

public class MiniBossEnemy : QTEEnemy {

	public Transform	tSwordX;

	// Use this for initialization
	void Start () {
		base.Start ();
	
		iShards				= 10;

		fQTERange			= fMaxAttackDistance * 1.95f;
		iQTECount			= 2;
		
		if (Consumable.cConsumable.IsSelected(Consumable.ConsumableType.Oath)) {
			fQTERange			= fMaxAttackDistance * 1.7f;
			iQTECount			= 1;
		}
		
		dDeathType			= Kneersite.Death.QTE_Enemy;
	}
	
	// Update is called once per frame
	void Update () {
		base.Update();
	}
	
	public override bool Die () {
		if (!base.Die()) {
			return false;
		}

		bool			bAttackDir					= Random.Range(0, 2) == 0;

		bool			bCut						= false;
		bool			bHeadless					= true;
		bool			bSwordAnim					= false;

		DeathAnimation(bCut, bAttackDir, bHeadless, bSwordAnim);

		UI_Controller.uiController.GetComponent<Animator>().Play("Blood_Splatter", 0, 0);
		
		return true;
	}
}
