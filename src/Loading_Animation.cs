/*
 * Plays the body and head sprite frames in step at 25 frames per second on unscaled time, so it
 * keeps running while Time.timeScale is slowed or zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class Loading_Animation : MonoBehaviour
{
	public Sprite[] sBodyFrames;
	public Sprite[] sHeadFrames;
	public Image uiBody;
	public Image uiHead;
	private float fTime;
	private float fFrameRate;
	private int iFrame;

	// Use this for initialization
	void Start ()
	{
		fTime = 0;
		fFrameRate = 25;
		iFrame = 0;
	}
	
	// Update is called once per frame
	void Update ()
	{
		fTime += Time.unscaledDeltaTime;
		if (fTime >= 1.0f / fFrameRate)
		{
			fTime = 0;
			// The index wraps on the body array's length, so sHeadFrames must be at least that
			// long.
			iFrame = (iFrame + 1) % sBodyFrames.Length;
			uiBody.sprite = sBodyFrames[iFrame];
			if (uiHead != null)
			{
				uiHead.sprite = sHeadFrames[iFrame];
			}
		}
	}
}
