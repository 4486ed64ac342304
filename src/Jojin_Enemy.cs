/*
 * A two-phase enemy worth 4 shards that jumps ahead of the camera on Relocate. It then starts its
 * second attack after 0.35 seconds, paired with a single Right_Up swipe QTE. It dies with no
 * dismemberment.
 */
using UnityEngine;

public class Jojin_Enemy : Two_Phase_Enemies {

	// Use this for initialization
	void Start () {
		base.Start ();
		// Set after base.Start so this value is the one that stands.
		iShards = 4;
	}
	
	protected override void First_Attack () {
		GetComponent<Animator>().SetTrigger("First_Attack");
	}

	protected override void Recover () {
		GetComponent<Animator>().SetTrigger("Recover");
	}

	public void Relocate () {
		Vector3 v3NewPos = Camera.main.transform.position + new Vector3 (Kneersite.kPlayer.fMoveSpeed * Time.deltaTime * 4, 6.8f, 10);
		GetComponent<Rigidbody2D>().AddForce (Vector2.down * 100);
		transform.position = v3NewPos;
		// The critical marker is destroyed here; the base EnterCritical and ExitCritical null
		// checks cover it afterwards.
		Destroy (goCritical);
		Invoke ("Second_Attack", .35f);
	}
	
	protected override void Second_Attack () {
		GetComponent<Animator>().SetTrigger("Second_Attack");
		QTE_Controller.qteController.MakeQTE (1, new QTE_Controller.Swipe[] {QTE_Controller.Swipe.Right_Up}, Land);
	}

	void Land(bool bQTESuccess) {
		if (GetComponent<Animator>() != null) {
			// The Land animation plays only when the QTE fails.
			if (!bQTESuccess) {
				GetComponent<Animator>().SetTrigger ("Land");
			}
		}
	}

	public override bool Die () {
		if (!base.Die ()) {
			return false;
		}
		bool bSmall = true;
		bool bTorso = false;
		bool bHead = false;
		bool bArm = false;
		GetComponentInChildren<Rigidbody2D>().isKinematic = true;
		
		StaticHelper.IncrementJojinKills();
		
		DeathAnimation(bTorso, bSmall, bHead, bArm);
		return true;
	}
}
