/*
 * Centres up to three unlock slots in a rank row for the given count and hides the unused ones;
 * any count other than 1, 2 or 3 leaves the layout untouched. ruUnlocks must hold at least three
 * slots. Two icons sit at x = -15 and 65, three at -55, 20 and 95, and a single icon at 20.
 */
using UnityEngine;
using UnityEngine.UI;

public class Rank_Descriptions : MonoBehaviour {

    public Text tName, tScoreRequired, tNumber;
    public Rank_Unlock_Icon[] ruUnlocks;

	public void SetUnlockIconLocations(int iNumIcons)
    {
        switch (iNumIcons)
        {
            case 1:
                ruUnlocks[0].GetComponent<RectTransform>().anchoredPosition = new Vector2(20f, 0);
                ruUnlocks[1].gameObject.SetActive(false);
                ruUnlocks[2].gameObject.SetActive(false);
                break;
            case 2:
                ruUnlocks[0].GetComponent<RectTransform>().anchoredPosition = new Vector2(-15f, 0);
                ruUnlocks[1].GetComponent<RectTransform>().anchoredPosition = new Vector2(65f, 0);
                ruUnlocks[2].gameObject.SetActive(false);
                break;
            case 3:
                ruUnlocks[0].GetComponent<RectTransform>().anchoredPosition = new Vector2(-55f, 0);
                ruUnlocks[1].GetComponent<RectTransform>().anchoredPosition = new Vector2(20f, 0);
                ruUnlocks[2].GetComponent<RectTransform>().anchoredPosition = new Vector2(95f, 0);
                break;
            default:
                break;
        }
    }
}
