/*
 * Spawns an enemy prefab from this placeholder: Init clones it, moves it under the placeholder's
 * parent at the same local position and activates it.
 */
using UnityEngine;

public class Enemy_Placer : MonoBehaviour
{
	
	// Update is called once per frame
	void Update () {
	
	}

    public void Init(GameObject goEnemy)
    {
        GameObject goEnemyInstance = Instantiate(goEnemy, transform.position, transform.rotation) as GameObject;
        goEnemyInstance.transform.parent = transform.parent;
        goEnemyInstance.transform.localPosition = transform.localPosition;
        goEnemyInstance.SetActive(true);
    }
}
