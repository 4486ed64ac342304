/*
 * When enabled, caps the particles at a random count between a floor and 65; e.g. critical 10 and
 * score 100 give a floor of 10 + 15 + 5 = 30.
 */
using UnityEngine;

public class BloodLevel : MonoBehaviour {

	void OnEnable () {
		int		iMaxParticles		= Random.Range(Mathf.Min(10 + (int) (1.5f * Kneersite.kPlayer.fCritical + 0.05f * Kneersite.kPlayer.fScore), 65), 65);
		GetComponent<ParticleSystem>().maxParticles	= iMaxParticles;

	}
}
