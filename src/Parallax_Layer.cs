using UnityEngine;

public class Parallax_Layer : MonoBehaviour
{
    //speed: must be positive, like speed
    public float fFactor;
    //change color
    public bool bColor;
    //array of sprites
    public Sprite[] sBuildings;
    
    //on start generated building
    void Start()
    {
        //change sorting order and choose random sprite
        GetComponent<SpriteRenderer>().sortingOrder = (GetComponent<SpriteRenderer>().sortingOrder + 1) % sBuildings.Length;
        // sBuildings must be non-empty, or the modulo and indexing above fail.
        GetComponent<SpriteRenderer>().sprite = sBuildings[Random.Range(0, sBuildings.Length)];
        
        //set a random color
        if (bColor)
        {
            // A random gray between about 0.29 and 0.68, the same value on all three channels.
            float f = Random.Range(75.0f / 256.0f, 174.0f / 256.0f);
            GetComponent<SpriteRenderer>().color = new Color(f, f, f, 1.0f);
        }
    }
    
    //move background depending on player's speed
    void Update()
    {
        float xPos = Camera.main.WorldToViewportPoint(transform.position).x;

        // The layer only moves while it is left of 1.5 viewport widths and the camera has a
        // parent. Moving right at a fraction of the player's speed makes it look farther away.
        if (xPos < 1.5f && Camera.main.transform.parent != null)
        {
            transform.Translate(Vector3.right * Kneersite.kPlayer.fMoveSpeed * fFactor * Time.deltaTime);
        }
    }
}
