using UnityEngine;

public class Obstacle : QTEEnemy {

	// Use this for initialization
	void Start () {
		base.Start();
		
		// The swipe prompt starts as soon as the obstacle enters the critical window.
		fQTERange		= fMaxCriticalDistance;
		iQTECount		= 1;
		
		dDeathType		= Kneersite.Death.QTE_Obstacle;
	}
	
	// Update is called once per frame
	void Update () {
		base.Update();
	}
}
