/*
 * Gives this tree a random sprite from sTrees when it starts.
 */
using UnityEngine;

public class Tree_Spawn : MonoBehaviour
{
    public Sprite[] sTrees;

	// Use this for initialization
	void Start ()
    {
        GetComponent<SpriteRenderer>().sprite = sTrees[Random.Range(0, sTrees.Length)];
	}
}
