/*
 * A thrown projectile, with at most one alive because Awake destroys the previous one. It flies
 * left after launch; Turn reflects it back, and Update kills the parent once the reflected
 * projectile reaches it.
 */
using UnityEngine;

public class RangedEnemyWeapon : MonoBehaviour {

	public static RangedEnemyWeapon	reWeapon;
	
	public RangedEnemy		reParent;

	void Awake () {
		if (reWeapon != null) {
			Destroy(reWeapon.gameObject);
		}
		reWeapon			= this;
	}
	
	public void Turn () {
		GetComponent<SpriteRenderer>().enabled		= true;
		GetComponent<AudioSource>().clip				= SoundContainer.esInstance.acRangedReflect;
		GetComponent<AudioSource>().Play();
		transform.position					= new Vector3(Kneersite.kPlayer.transform.position.x, transform.position.y, transform.position.z);
		transform.localScale				= new Vector3(-transform.localScale.x, transform.localScale.y, transform.localScale.z);
		// Reflected flight is fast to the right, with vertical speed from the gap to the player.
		GetComponent<Rigidbody2D>().velocity		= Vector2.right * 30 - Vector2.up * (Kneersite.kPlayer.transform.position.x - transform.position.x);
	}
	
	void Update () {
		// A negative x scale marks the projectile as reflected by Turn.
		if (transform.localScale.x < 0 && reParent != null && transform.position.x >= reParent.transform.position.x) {
			reParent.Die();
			Destroy(gameObject);
		}
	}

	/// <summary>
	/// Start runs after Throw has set reParent, so the spawn point is available; unreflected
	/// projectiles vanish after 5 seconds.
	/// </summary>
	void Start () {
		GetComponent<Rigidbody2D>().velocity					= Vector2.left * 7.5f + Vector2.up * (Kneersite.kPlayer.transform.position.x - transform.position.x);
		transform.position						=reParent.tSpawnPoint.position;
		
		Destroy (gameObject, 5);
	}
}
