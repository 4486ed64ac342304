/*
 * On every enable, shows the score balance padded to six digits, e.g. 1234 as 001,234.
 */
using UnityEngine;
using UnityEngine.UI;
using Soomla.Store;

public class Rank_Score_UI : MonoBehaviour {

	void OnEnable () {
        GetComponent<Text>().text = ShopAssets.DMS_SCORE.GetBalance().ToString("000,000");
	}
}
