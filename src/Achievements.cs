/*
 * Clicked opens the platform's achievements screen through Unity's Social API.
 */
using UnityEngine;

public class Achievements : MonoBehaviour
{
    public void Clicked()
    {
        Social.ShowAchievementsUI();
    }
}
