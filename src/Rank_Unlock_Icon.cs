/*
 * Holds one unlock slot's images and achievement label, which Rank_Container fills and toggles.
 */
using UnityEngine;
using UnityEngine.UI;

public class Rank_Unlock_Icon : MonoBehaviour {

    public Image sBackground, sIcon, sBorder;
    public Text tAchievmentName;
}
