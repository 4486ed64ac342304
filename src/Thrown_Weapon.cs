/*
 * Sends a thrown weapon at a mini boss's sword and lodges it there. Start sets a fixed velocity,
 * angles the sprite along it and looks up the tSwordX transform of BaseEnemy.beNearestEnemy,
 * removing the object if that lookup fails. Update pins it to the sword once it passes the sword's
 * x and removes it once it falls behind the player.
 */
using UnityEngine;

public class Thrown_Weapon : MonoBehaviour
{
    bool bStuck;
    Transform tSword;

	// Use this for initialization
	void Start ()
    {
        gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(15.0f, -0.5f);

        //rotate sword in proper direction
        transform.localRotation = Quaternion.Euler(0, 0, Mathf.Atan2(gameObject.GetComponent<Rigidbody2D>().velocity.y, gameObject.GetComponent<Rigidbody2D>().velocity.x) * Mathf.Rad2Deg - 95);

        try
        {
            // Either caught reference exception removes the object at once, before any Update
            // could read tSword.
            tSword = BaseEnemy.beNearestEnemy.GetComponent<MiniBossEnemy>().tSwordX;
        }
        catch (System.NullReferenceException)
        {
            DestroyImmediate(gameObject);
        }
        catch (MissingReferenceException)
        {
            DestroyImmediate(gameObject);
        }
    }
	
	// Update is called once per frame
	void Update ()
    {
	    if (transform.position.x > tSword.position.x)
        {
            gameObject.GetComponent<Rigidbody2D>().isKinematic = true;
            bStuck = true;
        }

        if(bStuck)
        {
            transform.position = tSword.position;
        }

        if (transform.position.x < Kneersite.kPlayer.gameObject.transform.position.x - 1.0f)
        {
            bStuck = false;
            transform.position = Vector3.Lerp(transform.position, Kneersite.kPlayer.gameObject.transform.position, Time.deltaTime);
        }

        if (transform.position.x < Kneersite.kPlayer.gameObject.transform.position.x)
        {
            Destroy(gameObject);
        }
	}
}
