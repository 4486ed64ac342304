using UnityEngine;
using UnityEngine.UI;

//Class: Critical UI which shows the critical strike score and animates it on the kart UI 3D

public class Critical_UI : MonoBehaviour {
	#region Variable(s)

	public Image uiX;						//The critical X sprite
	public Text uiText;						//The critical X text score
	public Sprite sNormalX;
	public Sprite sBigX;
	private Color cNormal;
	private Color cBig;
	private int iCrit;						//The critical score rounded
	private	float fAngle;					//The current animation rotation scale
	private Vector2 v2Start;				//The anchored position which we start the animation from

	#endregion

	#region Method(s)

	//Start
	void Start () 
	{
		iCrit = 0;
		v2Start = GetComponent<RectTransform>().anchoredPosition;
		// Colours are built from 0-255 channel values divided down to the 0-1 range.
		cNormal = new Color(25.0f / 255, 25.0f / 255, 25.0f / 255);
		cBig = new Color(231.0f / 255, 25.0f / 255, 25.0f / 255);
	}
	
	//Update once per frame to animate and change the text
	void Update () 
	{
		// The critical value is truncated, so 19.9 still shows 19 and the normal sprite.
		iCrit = (int)Kneersite.kPlayer.fCritical;

		//Animation
		float fAnimation = fAngle * iCrit * 2;
		GetComponent<RectTransform>().anchoredPosition = v2Start + new Vector2(Mathf.Pow(Mathf.Sin(fAnimation), 2) * 5, Mathf.Cos(fAnimation));
		GetComponent<RectTransform>().localRotation = Quaternion.Euler(0, 0, Mathf.Pow(Mathf.Sin(fAnimation), 2) * 2);
		fAngle += Time.deltaTime;
		// Wraps the time counter so it stays small; the sine pattern does not line up exactly
		// across the wrap.
		if (fAngle > 360)
		{
			fAngle -= 360;
		}

		//Text
		if (iCrit == 0)
		{
			uiX.enabled = false;
			uiText.enabled = false;
		}
		else
		{
			uiX.enabled = true;
			uiText.enabled = true;
			// From 20 upward the big red sprite with an outline is used.
			if (iCrit > 19)
			{
				uiX.sprite = sBigX;
				uiText.color = cBig;
				uiText.GetComponent<Outline>().enabled = true;
			}
			else
			{
				uiX.sprite = sNormalX;
				uiText.color = cNormal;
				uiText.GetComponent<Outline>().enabled = false;
			}
		}
		uiText.text = string.Empty + iCrit;
	}
	#endregion
}
