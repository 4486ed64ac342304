/*
 * Shows a randomly chosen sprite from the list when the piece starts.
 */
using UnityEngine;

public class ChessPiece : MonoBehaviour {
	public Sprite[] sPieces;
	// Use this for initialization
	void Start () {
		// Integer Range excludes the max; an empty array throws here.
		GetComponent<SpriteRenderer>().sprite = sPieces [ Random.Range(0, sPieces.Length) ];
	}
}
