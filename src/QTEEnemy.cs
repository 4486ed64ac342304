/*
 * Enemies that start a swipe QTE instead of a critical window. After the base update, the nearest
 * active enemy inside fQTERange starts its QTE once while the player is moving and neither idle
 * nor reviving, and the empty critical hooks do nothing.
 */
using UnityEngine;

public class QTEEnemy : BaseEnemy {

	protected float	fQTERange;
	protected int	iQTECount;
	
	protected bool	bQTEStarted;
	
	// Use this for initialization
	void Start () {
		base.Start();
	}
	
	// Update is called once per frame
	protected new void Update () {
		base.Update();

		if (!bActive) {
			return;
		}
		
		// Only the nearest enemy can start a QTE, and bQTEStarted limits it to once per enemy.
		if (BaseEnemy.beNearestEnemy != null && BaseEnemy.beNearestEnemy.gameObject == gameObject && fDistance < fQTERange && !bQTEStarted && !Kneersite.kPlayer.IsIdle() && !Kneersite.kPlayer.IsRevive() &&Kneersite.kPlayer.fMoveSpeed > 0) {
			if (GetComponent<Animator>() != null) {
				GetComponent<Animator>().SetTrigger("Attack");
			}
			
			// The swipe set depends on the concrete type; a Tengu enemy also attacks and gets a
			// single QTE.
			if (GetComponent<Obstacle>() != null) {
				QTE_Controller.Swipe[]		swDirections			= new QTE_Controller.Swipe[1] {QTE_Controller.Swipe.Up};
				QTE_Controller.qteController.MakeQTE(iQTECount, swDirections);
			} else if (GetComponent<MiniBossEnemy>() != null) {
				QTE_Controller.Swipe[]		swDirections			= new QTE_Controller.Swipe[2] {QTE_Controller.Swipe.Right, QTE_Controller.Swipe.Right_Up};
				QTE_Controller.qteController.MakeQTE(iQTECount, swDirections);
			} else if (GetComponent<Tengu_Enemy>() != null) {
				GetComponent<Tengu_Enemy>().Attack();
				QTE_Controller.qteController.MakeQTE(1);
			}
			// Starting a QTE also makes the enemy killable regardless of distance.
			bCanBeKilled				= true;
			bQTEStarted					= true;
		}
	}

	protected override void EnterCritical() {
	}

	protected override void ExitCritical() {
	}
}
