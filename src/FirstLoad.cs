/*
 * Spawns the goScene prefab at start, then destroys its own object two seconds later.
 */
using UnityEngine;

public class FirstLoad : MonoBehaviour {
	public GameObject goScene;

	void Start() {
		GameObject.Instantiate (goScene);
		Destroy (this.gameObject, 2);
	}
}
