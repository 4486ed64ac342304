using UnityEngine;
using Soomla.Store;

public class Tengu_Enemy : QTEEnemy {
	public GameObject goSprite;
	public GameObject[] goArms;
	public GameObject[] goBloodSpurts;
	public AudioClip[] acHurtSounds;
	public AudioClip[] acWingSounds;
	public AudioClip acDeathSound;
	public AudioClip acLandSound;
	public AudioSource asMainSource;
	public AudioSource asWingSource;

	/// <summary>
	/// Static state carries the arms lost across tengu instances until Reset is called.
	/// </summary>
	private static bool[] bArmAttached = new bool[4] {true, true, true, true};
	private static int iCurrArm = 0;
	private static int iCriticalKills = 0;

	// Number of tengus that have been encountered.
	public static int iAppearanceNumber = 0;

	// If the player dies, the tengu should reset.
	public static void Reset() {
		bArmAttached = new bool[4] {true, true, true, true};
		iCurrArm = 0;
		iCriticalKills = 0;
		iAppearanceNumber = 0;
	}

	// Use this for initialization
	void Start () {
		base.Start ();
		// The QTE can trigger anywhere within the maximum attack distance.
		fQTERange = fMaxAttackDistance;
		// Missing arms stay hidden when a new tengu appears.
		for (int i = 0; i < goArms.Length; i++) {
			goArms[i].SetActive(bArmAttached[i]);
		}
		asMainSource.clip = acLandSound;
		asMainSource.Play ();
		++iAppearanceNumber;
	}
	
	// Update is called once per frame
	void Update () {
		base.Update();
	}

	//Animation event that triggers the enemy's attack.
	public void Attack() {
		// With all four arms gone there is nothing left to slash with.
		if (iCurrArm < 4) {
			goArms[iCurrArm].GetComponent<Animator>().SetTrigger("Slash");
		}

	}

	public void QTEOutcome(bool success) {
		if (success) {
			iCriticalKills ++;
		}
	}

	// Every attack makes the enemy loose an arm, but the attack that makes it loose its last arm 
	// outs of the enemy.
	//		It is important to note that the enemy's legs are the GameObject itself, so this method
	//	is not only named appropriately.
	public void LooseArmOrDie() {
		// Deactivated before either branch, so it will not attack while flying off or dying.
		bActive = false;
		if (iCurrArm < 4) {
			goArms[iCurrArm].transform.parent = null;
			goArms[iCurrArm].layer = LayerMask.NameToLayer("Dead 2");
			foreach (Rigidbody2D rb2dRigidArms in goArms[iCurrArm].GetComponentsInChildren<Rigidbody2D>()) {
				rb2dRigidArms.isKinematic = false;
				rb2dRigidArms.AddForce(new Vector2(90, 150));
				rb2dRigidArms.AddTorque(50);
			}
			goArms[iCurrArm].transform.DetachChildren();
			goArms[iCurrArm].GetComponent<PolygonCollider2D>().isTrigger = false;
			Destroy(goArms[iCurrArm], 5);

			// Random.Range with integers never returns its upper bound, so the index stays in
			// range.
			asMainSource.clip = acHurtSounds[Random.Range(0, acHurtSounds.Length)];
			asMainSource.Play ();

			goBloodSpurts[iCurrArm].SetActive(true);
			bArmAttached[iCurrArm] = false;
			++iCurrArm;
			goSprite.GetComponent<Animator>().Rebind();
			goSprite.GetComponent<Animator>().SetTrigger("Launch");
			// Delay lets the "Launch" animation start before the upward force.
			Invoke ("Launch", .25f);
		} else {
			Kneersite.kPlayer.TenguHasDied();
			if (goHead != null) {
				goHead.SetActive(true);
				goHead.GetComponent<Rigidbody2D>().AddForce(new Vector2(0, 250));
			}
			foreach (GameObject go in goArms) {
				go.SetActive(false);
			}

			goSprite.GetComponent<Animator>().Rebind();
			goSprite.GetComponent<Animator>().SetTrigger("Death");
			StaticHelper.IncrementTenguKills();
			Social.ReportProgress("YOUR_GPGS_ACHIEVEMENT_ID_MASTER_OF_THE_BLADE", 100.0, (bool success) => {
			});
			// Owners of the pack get two weapon parts, everyone else one.
			int iParts = ShopAssets.DMS_IAP_PHARSITE_PACK.GetBalance() > 0 ? 2 : 1;
			ExpansionWeapons.GiveRandomPart(iParts);
			asMainSource.clip = acDeathSound;
			asMainSource.Play ();
			// The event counts only when five or more QTEs have succeeded since the last Reset.
			if (iCriticalKills >= 5) {
				GooglePlayGames.PlayGamesPlatform.Instance.Events.IncrementEvent("YOUR_GPGS_EVENT_ID_WINDSWEPT_SLAUGHTER", 1);
			}
		}
		goSprite.layer = LayerMask.NameToLayer("Dead");
	}

	/// <summary>
	/// Death never goes through the base path; LooseArmOrDie handles it.
	/// </summary>
	public override bool Die() {
		return false;
	}

	private void Launch() {
		asWingSource.clip = acWingSounds[Random.Range(0, acWingSounds.Length)];
		asWingSource.Play ();
		goSprite.GetComponent<Rigidbody2D>().AddForce(Vector2.up * 1000);
		// Destroyed 3 s after launching, whether it lost an arm or died.
		Destroy (this.gameObject, 3);
	}
}
