/*
 * Runs one ground block. On start it finds its NextBlock child, may flip the shared background
 * index, and activates the matching background. As the camera passes it asks
 * Level_Blocks.lbBlocks.NextBlock, once, to place the following block at NextBlock's position,
 * then destroys itself far off-screen.
 */
using UnityEngine;

public class Ground_Scroll : MonoBehaviour
{	
	public static int iBGIndex;	
    public static float fTimeAtLastChange = 0;	
	public bool bConstantBg;		
    int iSwitchTime = 60;
	
    public GameObject[] goLocations;
	public GameObject[] goBackgrounds;
	
    Transform tNext;
    bool bGenerated;
	
	public static void ResetBg()
	{
		iBGIndex = 0;
	}
    public static void SwitchBg()
    {
		iBGIndex = (iBGIndex + 1) % 2;
    }

    void Start()
    {
        foreach (Transform t in GetComponentsInChildren<Transform>())
        {
            if (t.name == "NextBlock")
			{
                tNext = t;
				break;
			}
        }

        bGenerated = false;
        
		// realtimeSinceStartup ignores Time.timeScale, and fTimeAtLastChange is shared by every
		// block, so the index flips once per 60 real seconds however many blocks start.
		if (Time.realtimeSinceStartup - fTimeAtLastChange > iSwitchTime && !bConstantBg)
        {
			iBGIndex = (iBGIndex + 1) % 2;
            fTimeAtLastChange = Time.realtimeSinceStartup;
        }

		if (goBackgrounds.Length < 1)
		{
			
			return;
		}
		
        if(bConstantBg && iBGIndex == 0 && goBackgrounds[iBGIndex] != null)
        {
            goBackgrounds[iBGIndex].transform.position = new Vector3(goBackgrounds[iBGIndex].transform.position.x, -306.0f, goBackgrounds[iBGIndex].transform.position.z);
        }
		
        goBackgrounds[iBGIndex].SetActive(true);
    }

    void Update()
    {
        float xPos = Camera.main.WorldToViewportPoint(transform.position).x;

        // Viewport x below 0.2 puts the block's origin near the screen's left edge, and below -2
        // two screen widths beyond it.
        if (xPos < .2f && !bGenerated)
        {
            Generate();
            bGenerated = true;
        }
        if (xPos < -2f)
        {
            Destroy(gameObject);
        }
    }

    void Generate()
    {
        Level_Blocks.lbBlocks.NextBlock(tNext.position);
    }
}
