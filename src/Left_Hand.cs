using UnityEngine;
using Soomla;
using Soomla.Store;

public class Left_Hand : MonoBehaviour {

	// Storage for renderers
	public SpriteRenderer srLeftHand;
	public SpriteRenderer srHat;
	// Game objects for various effects
	public GameObject goBloodTrail, goChessPiece, goThrownWeapon;
	// Glowing red trail
	public TrailRenderer trTrail;
	// Audio for special effects
	public AudioSource asLeftHand, asHitSource;
	// All of the weapons
	public Weapon[] Weapons;
	// Actively selected weapon
	public static string sSelected;
	// Temporary holder of kneersite's head
	public Transform tHeadLocation;
	// Array of sounds for weapon swings
	public AudioClip[] acWeaponSwings;
	// Array of sounds for grunts
	public AudioClip[] acGrunts;

	// Flag for landing animations
	private bool bJumpCanEnd;
	// Timer for holding the head
	private float fTime;
	private Color cTrailNormal, cTrailHeavy;
	// Colors
	private readonly Color DEFAULT_TRAIL_NORMAL = Color.white;
	private readonly Color DEFAULT_TRAIL_HEAVY = Color.red;
	private readonly Color RUBY_TRAIL_NORMAL = new Color(214 / 255.0f, 85 / 255.0f, 106 / 255.0f);
	private readonly Color RUBY_TRAIL_HEAVY = new Color(219 / 255.0f, 0.0f, 85 / 255.0f);
	private readonly Color TOPAZ_TRAIL_NORMAL = Color.yellow;
	private readonly Color TOPAZ_TRAIL_HEAVY = new Color(1.0f, 0.5f, 0.0f);
	private readonly Color AMETHYST_TRAIL_NORMAL = new Color(102f / 255.0f, 36f / 255.0f, 131 / 255.0f);
	private readonly Color AMETHYST_TRAIL_HEAVY = new Color(160f/255.0f, 3f/255.0f, 78f/255.0f);

	void Start () {
		Refresh();
		trTrail.transform.position = goBloodTrail.transform.position;
		// The trail draws one sorting order above the hand so it shows in front of it.
		trTrail.sortingLayerName = GetComponent<SpriteRenderer>().sortingLayerName;
		trTrail.sortingOrder = GetComponent<SpriteRenderer>().sortingOrder + 1;
	}

	void Update(){
		// Of hand is holding a head, make certain head position is continuously
		if(tHeadLocation.GetComponentInChildren<SpriteRenderer>() != null){
			fTime += Time.deltaTime;

			// Remove velocity from the head
			tHeadLocation.GetComponentInChildren<Rigidbody2D>().transform.localPosition = Vector3.zero;

			// After a certain time, take the head out of the griphold
			if(fTime > 0.5f){
				tHeadLocation.GetComponentInChildren<Rigidbody2D>().isKinematic = false;
				tHeadLocation.GetComponentInChildren<SpriteRenderer>().transform.parent = null;
				fTime = 0.0f;
			}
		}
	}

	void OnCollisionEnter2D(Collision2D col){
		if(col.gameObject.GetComponent<Ground_Scroll>() != null && bJumpCanEnd){
			// If already falling down...
			if(GetComponent<Rigidbody2D>().velocity.y < 0){
				// Animation jump end
				GetComponent<Animator>().SetTrigger ("Jump_End");

				// End can end jump
				bJumpCanEnd = false;
			}
		}
	}

	/*
	 * Change the color of the trail to owned gemstones condition
	 * 
	 * bHeavy if heavy attack, normal trail otherwise
	 */
	public void SetTrailColor(bool bHeavy){
		if(bHeavy){
			trTrail.material.SetColor("_Color", cTrailHeavy);
		}else{
			trTrail.material.SetColor("_Color", cTrailNormal);
		}
	}

	/*
	 * Hides the weapon during death as particle is created
	 */
	public void HideWeapon(){
		// Show the particle
		(Instantiate(goThrownWeapon, srLeftHand.transform.position, 
			srLeftHand.transform.localRotation) as GameObject).GetComponent<SpriteRenderer>().sprite = srLeftHand.sprite;

		// Hide the sprite
		srLeftHand.sprite = null;
	}

	public void HideWeaponAndHat(){
		srLeftHand.sprite = null;
		srHat.sprite = null;
	}

	/*
	 * Refreshes all of the values on Start or revive
	 */
	public void Refresh(){
		// Set the weapon sprite
		Weapon w = GetSelectedWeapon();
		srLeftHand.sprite = w.GetComponent<SpriteRenderer>().sprite;
			
		// Set trail & weapon color
		if(w.GetComponent<ExpansionWeapons>() != null){
			// Change trail color
			string s = KeyValueStorage.GetValue(w.sID + "_GEM");

			// The gem stored for an expansion weapon picks the trail colours; an unknown or
			// missing value gives white and red.
			if(s == "DMS_GEM_RUBY"){
				cTrailNormal = RUBY_TRAIL_NORMAL;
				cTrailHeavy = RUBY_TRAIL_HEAVY;
			}
			else if(s == "DMS_GEM_AMETHYST"){
				cTrailNormal = AMETHYST_TRAIL_NORMAL;
				cTrailHeavy = AMETHYST_TRAIL_HEAVY;
			}
			else if(s == "DMS_GEM_TOPAZ"){
				cTrailNormal = TOPAZ_TRAIL_NORMAL;
				cTrailHeavy = TOPAZ_TRAIL_HEAVY;
			}
			else{
				cTrailNormal = DEFAULT_TRAIL_NORMAL;
				cTrailHeavy = DEFAULT_TRAIL_HEAVY;
			}
		}else{
			cTrailNormal = DEFAULT_TRAIL_NORMAL;
			cTrailHeavy = DEFAULT_TRAIL_HEAVY;
		}

		// Set the hat sprite
		if(Hats.hSelectedHat == Hats.HatType.Headless){
			// A headless hat hides the head renderer entirely rather than drawing an empty hat.
			srHat.transform.parent.GetComponent<SpriteRenderer>().enabled = false;
		}else{
			srHat.transform.parent.GetComponent<SpriteRenderer>().enabled = true;
			srHat.sprite = Hats.hHat.GetSideHat();
		}
	}

	public void ChangeToFrontHat(){
		srHat.sprite = Hats.hHat.GetFrontHat();
	}

	public void ChangeToSideHat(){
		srHat.sprite = Hats.hHat.GetSideHat();
	}

	// Getter method for active weapon
	public Weapon GetSelectedWeapon(){

		// The equipped weapon is looked up in the store only once; later calls reuse the stored ID
		// because it is static.
		if(sSelected == null){
			foreach(Weapon w in Weapons){
				if(w != null && StoreInventory.IsVirtualGoodEquipped(w.sID)){
					sSelected = w.sID;
					return w;
				}
			}
		}

		foreach(Weapon w in Weapons){
			if(w != null && w.sID == sSelected){
				return w;
			}
		}

		return null;
	}

	// Gets the sprite of a specific weapon
	public Sprite GetWeaponIcon(UI_Menu_Disable.Choosable cWeaponType){
		// Relies on the Weapons array being ordered the same way as the Choosable enum values.
		return Weapons[(int)cWeaponType].sIcon;
	}

	// Gets the sprite of the selected weapon
	public Sprite GetWeaponIcon(){
		foreach(Weapon w in Weapons){
			if(w != null && w.sID == sSelected){
				return w.sIcon;
			}
		}

		return null;
	}

	/*
	 * Brings the weapon to the front for the next attack
	 * at an enemy
	 */
	public void BringToFront(){
		// Positive order draws the weapon in front of the enemy, negative behind it.
		srLeftHand.sortingOrder = 1;
	}

	/*
	 * Sends the weapon to the back, out of line of the
	 * enemy location
	 */
	public void SendToBack(){
		srLeftHand.sortingOrder = -1;
	}

	/*
	 * Create the animator of the bloods trail
	 */
	public void CreateBloodTrail(){
		// Move the closest enemy out of the fray
		if(BaseEnemy.beNearestEnemy != null && BaseEnemy.beNearestEnemy.bCanBeKilled){
			BaseEnemy.beNearestEnemy.Die();
			trTrail.gameObject.SetActive(false);

			// Spawn a galaxy of particles dismembering the enemy
			if(goBloodTrail != null){
				GameObject g = Instantiate(goBloodTrail, goBloodTrail.transform.position, goBloodTrail.transform.rotation) as GameObject;
				g.transform.parent = srLeftHand.transform;
				g.SetActive(true);
				Destroy(g, 5.0f);
			}
		}
	}

	public void Jump(){
		// Clears any pending landing trigger and blocks landing until the animation calls
		// JumpCanEnd.
		gameObject.GetComponent<Rigidbody2D>().AddForce(new Vector3(0.0f,1200.0f));
		GetComponent<Animator>().ResetTrigger ("Jump_End");
		bJumpCanEnd = false;
	}
		
	public void JumpCanEnd(){
		bJumpCanEnd = true;
	}

	public void CreatePiece(){
		// The chess piece spawns at a fixed height of 4 above the player's horizontal position.
		Vector3 v = new Vector3(Kneersite.kPlayer.transform.position.x, 4.0f, Kneersite.kPlayer.transform.position.z);
		Instantiate(goChessPiece, v, goChessPiece.transform.rotation);
	}

	/*
	 * Ran at the end of some animations to clear out the sprite
	 * of the hands when Kneersite needs to turn to face other ways
	 */
	public void BlankSprites(){
		GetComponent<SpriteRenderer>().sprite = null;
		foreach(SpriteRenderer s in GetComponentsInChildren<SpriteRenderer>()){
			s.sprite = null;
		}
	}

	// Play a weapon swing sound
	public void PlayWeaponSwing(){
		// No swing sound plays while the player is still choosing equipment before a run.
		if(Kneersite.kPlayer.CanChoose()){
			return;
		}

		asLeftHand.Stop();
		asLeftHand.clip = acWeaponSwings[Random.Range(0, acWeaponSwings.Length)];
		asLeftHand.Play();
	}

	// Play a weapon hit
	public void PlayWeaponHit(){
		asHitSource.Stop();
		asHitSource.clip = SoundContainer.esInstance.acWeaponHits[Random.Range(0, SoundContainer.esInstance.acWeaponHits.Length)];
		asHitSource.Play();
	}

	// Plays a grunt for falling
	public void PlayGrunts(){
		asLeftHand.Stop();
		asLeftHand.clip = acGrunts[Random.Range(0, acGrunts.Length)];
		asLeftHand.Play();
	}

	// PLays the squelching sound when died
	public void PlaySquelch(){
		asHitSource.Stop();
		asHitSource.clip = SoundContainer.esInstance.acSquelch[Random.Range(0, SoundContainer.esInstance.acSquelch.Length)];
		asHitSource.Play();
	}
}
