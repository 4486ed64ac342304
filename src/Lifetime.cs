using UnityEngine;

public class Lifetime : MonoBehaviour
{
    public float fLifetime;

	// Use this for initialization
	void Start ()
    {
        // Schedules destruction fLifetime seconds after Start.
        Destroy(gameObject, fLifetime);
	}
}
