/*
 * Clicked opens the leaderboard UI of the active Social platform.
 */
using UnityEngine;

public class Leaderboards : MonoBehaviour 
{
	public void Clicked()
	{
		Social.ShowLeaderboardUI();
	}
}
