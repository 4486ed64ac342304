using UnityEngine;
using UnityEngine.UI;


public class Snap_Scrolling : MonoBehaviour
{
	public int iPages;
	public int iStepSize;
	public ScrollRect srScrollRect;
	private bool bSnapping;			//bSnapping represents whether we should be snapping now
	private float fNearestPage;		//fNearestPage represents which page we want to snap to
	private float fStartX;			//fStartX represents the x position of the pointer when we pushed down

	void Start()
	{

	}
	//Constantly set the position to be closer to where we want to be
	void Update()
	{
		if (bSnapping)
		{
			// Frame-rate independent easing; stops only once Approximately matches, so it can keep
			// lerping for several frames.
			srScrollRect.horizontalNormalizedPosition = Mathf.Lerp(srScrollRect.horizontalNormalizedPosition , fNearestPage, 10*Time.deltaTime);

			//If we're really close, just make us there
			if (Mathf.Approximately(srScrollRect.horizontalNormalizedPosition, fNearestPage))
			{
				bSnapping = false;
			}
		}
	}

	//Here when they push the screen, set the position to x
	public void PointerDown()
	{
		Debug.Log("Down");
		fStartX = srScrollRect.horizontalNormalizedPosition;
		bSnapping = false;
	}

	//This is the function called when they let go, finish off the last stretch
	public void DragEnd()
	{
		Debug.Log("Drag");
		float x = srScrollRect.horizontalNormalizedPosition;
		// With iPages of 1 the step divides by zero, so at least two pages are needed. Example
		// with 5 pages: step is 0.25.
		float step = 1.0f / (iPages - 1);
		// Biases rounding toward the drag direction: dragging right adds 5/6 of a step, left only
		// 1/6, so a small drag already moves a page. Example: start 0.25, release 0.30, step 0.25
		// gives (0.30+0.208)/0.25 = 2.03, page 2 at 0.5.
		x += step * ((x < fStartX ? 1.0f : 5.0f) / 6.0f);
		x /= step;
		fNearestPage = ((int)x * step);
		bSnapping = true;
	}
}
