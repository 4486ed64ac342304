using UnityEngine;

// This script is attached to all the pieces of ground.
public class Ground_Level : MonoBehaviour {
	
	/// <summary>
	/// Set on every trigger entry: true only when the entering object's name contains "Stair".
	/// </summary>
	public bool bMoveWithSprite;								// Determines if the camera should be moved with a triggering object (i.e. Kneersite).
	private Vector3 v3OnScreenLoc = new Vector3();

	void Start() {
	}

	/// <summary>
	/// While following, the camera moves by how far this piece shifted in viewport space since the
	/// last frame, keeping it in the same place on screen.
	/// </summary>
	void Update() {
		if (bMoveWithSprite) {
			Vector3 v3NewOnScreenLoc = Camera.main.WorldToViewportPoint(transform.position);
			Camera.main.transform.Translate(v3NewOnScreenLoc - v3OnScreenLoc);
			v3OnScreenLoc = v3NewOnScreenLoc;
		}
	}

	void OnTriggerEnter2D(Collider2D other) {
		bMoveWithSprite = other.gameObject.name.Contains("Stair");
		// The reference point is taken when following starts; after that, Update keeps it current.
		if (bMoveWithSprite) {
			v3OnScreenLoc = Camera.main.WorldToViewportPoint(transform.position);
		}
	}
}
