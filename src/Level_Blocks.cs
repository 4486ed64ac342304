/*
 * Builds the level one ground block at a time. Ground_Scroll calls NextBlock on lbBlocks, which
 * picks a difficulty tier from a time-keyed probability table, chooses a Vector4 enemy mix from
 * that tier, spawns a ground, stairs or stair-entrance prefab and fills its placeholders through
 * Enemy_Placer. Update keeps the difficulty clock fTime and its whole-second copy iTimeIndex, held
 * at zero while Kneersite.kPlayer.CanChoose() is true. With bExpansion set, stairs, a single
 * temple entrance and the Ronin, Jojin and Tengu bosses join in, and flags carry state from one
 * block to the next.
 */
using UnityEngine;

public class Level_Blocks : MonoBehaviour
{
    /// <summary>
    /// In expansion mode the first block placed after the clock passes this many seconds is the
    /// stair entrance.
    /// </summary>
    const float TEMPLE_TIME = 20.0f;
    const float TENGU_TIME = 15.0f;
	
    public static Level_Blocks lbBlocks;

    /// <summary>
    /// Each Vector4 counts one block's enemies: x normal, y heavy, z ranged, w obstacles. Entry 0
    /// of v4EasyBlocks is kept for the block after the entrance or after five Tengu appearances.
    /// </summary>
    public Vector4[] v4EasyBlocks;
    public Vector4[] v4MediumBlocks;
    public Vector4[] v4HardBlocks;
    /// <summary>
    /// Chosen by the last table column or the expansion override; such a block puts a boss on
    /// placeholder 0 before its counted enemies.
    /// </summary>
    public Vector4[] v4MiniBossBlocks;

    public GameObject goGround;
    public GameObject goStairs;
    public GameObject goStairsEntrance;
    public GameObject goNormalEnemy;
    public GameObject goHeavyEnemy;
    public GameObject goRangedEnemy;
    public GameObject goMiniBoss;
    public GameObject goJojin;
    public GameObject goRonin;
    public GameObject goObstacle;
    public GameObject goTengu;

    //probability of blocks arranged in increasing difficulty {Time, Easy, Medium, Hard, Ultra Hard}
    int[,] iProbabilities = { {     0,   100,   0,   0,  0},
                          {     5,   100,   0,   0,  0},
                          {    10,   100,   0,   0,  0},
                          {    30,    60,  40,   0,  0},
                          {    45,    35,  65,   0,  0},
                          {    60,    25,  65,  10,  0},
                          {    90,    25,  25,  35, 15},
                          {   120,    25,  25,  35, 15},
                          {   301,     5,   5,  40, 50}   };

    /// <summary>
    /// Set after a Ronin or Jojin; it forces the next block to be easy and blocks both the
    /// expansion boss override and plain stairs for it.
    /// </summary>
    bool bJustSpawnedNewEnemy;
    /// <summary>
    /// Advanced by Update, jumped to 60 by Ninja_Start and set to TEMPLE_TIME by a non-expansion
    /// mini boss.
    /// </summary>
    float fTime;
    /// <summary>
    /// Seconds since the last Tengu or stair entrance.
    /// </summary>
    float fTenguTime;
    int iTimeIndex;
    
    public bool bExpansion;
    /// <summary>
    /// Only Start sets this true, so at most one entrance is placed; Tengu need it to be false.
    /// </summary>
    bool bCanMakeStairs;
    bool bJustEnteredTemple;

    //Places a block beginning at v3Position
    public void NextBlock(Vector3 v3Position)
    {
        //select timeline probabilities equal to or greater than current iTimeIndex
        int i = 0;
        // iProbabilities.Length counts all 45 elements, so the bound is 8, the last row usable as
        // i + 1. i ends on the last row whose time is at most iTimeIndex, capped at 7; for
        // iTimeIndex 40, row 4 (45) is the first later row, so i is 3.
        for (i = 0; i < iProbabilities.Length / 5 - 1; i++)
        {
            if (iProbabilities[i + 1, 0] > iTimeIndex)
            {
                break;
            }
        }

        //recalculate probabilities by taking ratio of current time and time of next block
        float fRatio = (float)(iTimeIndex - iProbabilities[i, 0]) / (iProbabilities[i + 1, 0] - iProbabilities[i, 0]);

        // Each tier's chance is lerped between rows i and i + 1 and truncated. At iTimeIndex 40
        // the ratio is (40 - 30) / (45 - 30) = 0.667, giving easy 43 and medium 56; their total 99
        // lets a roll of 100 match no tier, leaving v4Block zero unless an override below applies.
        int[] iProbability = new int[4];
        for (int j = 1; j < 1 + 4; j++)
        {
            iProbability[j - 1] = (int)Mathf.Lerp(iProbabilities[i, j], iProbabilities[i + 1, j], fRatio);
        }

        //select probability category randomly
        int iType = Random.Range(0, 100) + 1;
        
        //select block randomly depending on random probability category
        int iPlaceholder = 0;
        Vector4 v4Block = Vector4.zero;
        bool bMiniBoss = false;

        // iType runs 1 to 100 and is compared with running sums of the tier chances, so each tier
        // wins with its percent share.
        if (iType <= iProbability[0] || bJustSpawnedNewEnemy)
        {        
            // Starts at 1 so reserved entry 0 is never drawn here.
            iPlaceholder = Random.Range(1, v4EasyBlocks.Length);
            v4Block = v4EasyBlocks[iPlaceholder];
        }
        else if (iType <= (iProbability[0] + iProbability[1]))
        {
            iPlaceholder = Random.Range(0, v4MediumBlocks.Length);
            v4Block = v4MediumBlocks[iPlaceholder];
        }
        else if (iType <= (iProbability[0] + iProbability[1] + iProbability[2]))
        {
            iPlaceholder = Random.Range(0, v4HardBlocks.Length);
            v4Block = v4HardBlocks[iPlaceholder];
        }
        else if (iType <= (iProbability[0] + iProbability[1] + iProbability[2] + iProbability[3]))
        {
            iPlaceholder = Random.Range(0, v4MiniBossBlocks.Length);
            v4Block = v4MiniBossBlocks[iPlaceholder];
            bMiniBoss = true;
        }

        // Random.Range(0, 3) gives 0, 1 or 2, so one block in three becomes a boss block.
        if(bExpansion && Random.Range(0, 3) < 1 && !bJustSpawnedNewEnemy)
        {
            iPlaceholder = Random.Range(0, v4MiniBossBlocks.Length);
            v4Block = v4MiniBossBlocks[iPlaceholder];
            bMiniBoss = true;
        }

        // Overrides every pick above and clears the boss flag; once Tengu_Enemy.iAppearanceNumber
        // reaches 5 every later block uses this entry.
        if(bJustEnteredTemple || Tengu_Enemy.iAppearanceNumber >= 5)
        {
            v4Block = v4EasyBlocks[0];
            bJustEnteredTemple = false;
            bMiniBoss = false;
        }
		
		GameObject goTheGround;
		
		// Besides placing the entrance, this restarts fTenguTime, flips the shared background and
		// marks the next block to use easy entry 0.
		if(bExpansion && fTime > TEMPLE_TIME && bCanMakeStairs)
		{
            fTenguTime = 0.0f;
			goTheGround = Instantiate(goStairsEntrance, v3Position, Quaternion.identity) as GameObject;
			goTheGround.SetActive(true);
			Ground_Scroll.SwitchBg();
			bCanMakeStairs = false;
            bJustEnteredTemple = true;
		}
		else
		{			
			// Values 0 to 4, so plain stairs take one block in five when the other conditions
			// hold.
			int iCheckStairs = Random.Range(0, 5);
			if (bExpansion && iCheckStairs == 0 && fTime >= 2.0f && goStairs != null && bCanMakeStairs && !bJustSpawnedNewEnemy)
			{
				goTheGround = Instantiate(goStairs, v3Position, Quaternion.identity) as GameObject;
			}
			else
			{
				goTheGround = Instantiate(goGround, v3Position, Quaternion.identity) as GameObject;
			}
			
	        goTheGround.SetActive(true);
		}

        //only place this if no equipment is active that would make enemies too hard (e.g. orders is active)
        if (!Equipment.eEquipment.IsActive(Equipment.EquipmentType.Orders))
        {
            // Read from the new ground, so each ground, stairs and entrance prefab needs a
            // Ground_Scroll.
            GameObject[] goLocations = goTheGround.GetComponent<Ground_Scroll>().goLocations;

            if (goLocations.Length > 0)
            {
                //populate with enemies randomly depending on number of ground placeholders to fill
                int iNumEnemies = (int)(v4Block.x + v4Block.y + v4Block.z + v4Block.w);
                iPlaceholder = 0;

                //adjust locations of enemies so they are evenly spaced
                AdjustLocations(ref goLocations, iNumEnemies, bMiniBoss);

                bJustSpawnedNewEnemy = false;
                //if has mini boss, spawn mini boss first
                
                if (bMiniBoss)
                {
                    if(bExpansion)
                    {
                        // A Tengu needs the entrance already placed, over 3 seconds since the last
                        // one, fewer than five appearances and a float roll in 0 to 15 below
                        // fTenguTime; at fTenguTime 6 that roll passes 40 percent of the time.
                        if(!bCanMakeStairs && fTenguTime > 3.0f && Random.Range(0, TENGU_TIME) < fTenguTime && Tengu_Enemy.iAppearanceNumber < 5) 
                        {
                            InstantiateEnemy(goTengu, ref goLocations[0]);
                            fTenguTime = 0.0f;
                        }
                        else
                        {
                            bJustSpawnedNewEnemy = true;
						if (Random.Range(0, 2) < 1.0)
						{
							InstantiateEnemy(goRonin, ref goLocations[0]);
						}
						else
						{
							InstantiateEnemy(goJojin, ref goLocations[0]);
						}
                        }
                        // The boss holds placeholder 0, so counted enemies start at placeholder 1.
                        iPlaceholder++;
                    }
                    else
                    {
                        InstantiateEnemy(goMiniBoss, ref goLocations[0]);
                        iPlaceholder++;
                        // Puts the clock back to 20 seconds, which Update turns into iTimeIndex
                        // 20.
                        fTime = TEMPLE_TIME;
                    }
                }

                //instantiate enemies depending on corresponding placeholders
                bool bFireballMode = false;
                // Each placement lowers one component by 1, so the iterator moves iPlaceholder on
                // by the drop in the total and reloads it; continue still runs this iterator, and
                // a pass that places nothing adds 0 and retries the same placeholder.
                for (; iNumEnemies > 0; iPlaceholder += iNumEnemies - (int)(v4Block.x + v4Block.y + v4Block.z + v4Block.w), iNumEnemies = (int)(v4Block.x + v4Block.y + v4Block.z + v4Block.w))
                {
                    //chance of normal enemy
                    if (bFireballMode && v4Block.x + v4Block.y > 0)
                    {
                        // After a ranged enemy or obstacle the next one is normal or heavy if any
                        // remain: a coin flip, normal when no heavy is left. With (1, 0, 1, 0),
                        // the normal enemy follows the ranged one.
                        if ((Random.Range(0, 2) == 0 || v4Block.y <= 0) && v4Block.x > 0)
                        {
                            InstantiateEnemy(goNormalEnemy, ref goLocations[iPlaceholder]);
                            v4Block -= new Vector4(1, 0, 0, 0);
                        }
                        else
                        {
                            InstantiateEnemy(goHeavyEnemy, ref goLocations[iPlaceholder]);
                            v4Block -= new Vector4(0, 1, 0, 0);
                        }
                        bFireballMode = false;
                    }
                    else
                    {
                        int iRand = Random.Range(0, 4);
                        // magnitude equals one component only when the others are all 0, so a lone
                        // remaining kind is placed whatever iRand is; a chosen kind with none left
                        // falls through to the later checks.
                        if (iRand == 0 || v4Block.magnitude == v4Block.x)
                        {
                            if (v4Block.x > 0)
                            {
                                InstantiateEnemy(goNormalEnemy, ref goLocations[iPlaceholder]);
                                v4Block -= new Vector4(1, 0, 0, 0);
                                continue;
                            }
                        }
                        if (iRand == 1 || v4Block.magnitude == v4Block.y)
                        {
                            if (v4Block.y > 0)
                            {
                                InstantiateEnemy(goHeavyEnemy, ref goLocations[iPlaceholder]);
                                v4Block -= new Vector4(0, 1, 0, 0);
                                continue;
                            }
                        }
                        if (iRand == 2 || v4Block.magnitude == v4Block.z)
                        {
                            if (v4Block.z > 0)
                            {
                                InstantiateEnemy(goRangedEnemy, ref goLocations[iPlaceholder]);
                                v4Block -= new Vector4(0, 0, 1, 0);
                                // Ranged enemies and obstacles both set fireball mode, so they
                                // never come back to back while melee enemies remain.
                                bFireballMode = true;
                                continue;
                            }
                        }
                        if (iRand == 3 || v4Block.magnitude == v4Block.w)
                        {
                            if (v4Block.w > 0)
                            {
                                InstantiateEnemy(goObstacle, ref goLocations[iPlaceholder]);
                                v4Block -= new Vector4(0, 0, 0, 1);
                                bFireballMode = true;
                            }
                        }
                    }
                }
            }
        }

        if (v4Block.magnitude > 0)
        {
            Debug.Log(string.Empty);
        }
    }

    /// <summary>
    /// Sets only x in block-local units, splitting a 20-unit block into equal parts and using each
    /// part's centre, e.g. 3 enemies at 3.33, 10 and 16.67. A boss block moves placeholders 0 and 1
    /// only; one enemy keeps its prefab position.
    /// </summary>
    void AdjustLocations(ref GameObject[] goLocations, int iNumEnemies, bool bMiniBoss)
    {
        if (bMiniBoss)
        {
            goLocations[0].transform.localPosition = new Vector3(12.0f, goLocations[0].transform.localPosition.y, goLocations[0].transform.localPosition.z);
            goLocations[1].transform.localPosition = new Vector3(16.666666f, goLocations[1].transform.localPosition.y, goLocations[1].transform.localPosition.z);
            return;
        }

        if (iNumEnemies == 1)
        {
            //no adjustment needed
            return;
        }

        if(iNumEnemies == 2)
        {
            goLocations[0].transform.localPosition = new Vector3(5.0f,       goLocations[0].transform.localPosition.y, goLocations[0].transform.localPosition.z);
            // With 2 enemies the positions are 5 and 15, evenly spaced over a block 20 units wide.
            goLocations[1].transform.localPosition = new Vector3(15.0f,      goLocations[1].transform.localPosition.y, goLocations[1].transform.localPosition.z);
        }

        if (iNumEnemies == 3)
        {
            goLocations[0].transform.localPosition = new Vector3(3.3333333f, goLocations[0].transform.localPosition.y, goLocations[0].transform.localPosition.z);
            goLocations[1].transform.localPosition = new Vector3(10.0f,      goLocations[1].transform.localPosition.y, goLocations[1].transform.localPosition.z);
            goLocations[2].transform.localPosition = new Vector3(16.666666f, goLocations[2].transform.localPosition.y, goLocations[2].transform.localPosition.z);
        }


        if (iNumEnemies == 4)
        {
            goLocations[0].transform.localPosition = new Vector3(2.5f,  goLocations[0].transform.localPosition.y, goLocations[0].transform.localPosition.z);
            goLocations[1].transform.localPosition = new Vector3(7.5f,  goLocations[1].transform.localPosition.y, goLocations[1].transform.localPosition.z);
            goLocations[2].transform.localPosition = new Vector3(12.5f, goLocations[2].transform.localPosition.y, goLocations[2].transform.localPosition.z);
            goLocations[3].transform.localPosition = new Vector3(17.5f, goLocations[3].transform.localPosition.y, goLocations[3].transform.localPosition.z);
        }

        // Counts above five fill the later placeholders at their prefab positions.
        if (iNumEnemies >= 5)
        {
            goLocations[0].transform.localPosition = new Vector3(2.0f, goLocations[0].transform.localPosition.y, goLocations[0].transform.localPosition.z);
            goLocations[1].transform.localPosition = new Vector3(6.0f, goLocations[1].transform.localPosition.y, goLocations[1].transform.localPosition.z);
            goLocations[2].transform.localPosition = new Vector3(10.0f, goLocations[2].transform.localPosition.y, goLocations[2].transform.localPosition.z);
            goLocations[3].transform.localPosition = new Vector3(14.0f, goLocations[3].transform.localPosition.y, goLocations[3].transform.localPosition.z);
            goLocations[4].transform.localPosition = new Vector3(18.0f, goLocations[4].transform.localPosition.y, goLocations[4].transform.localPosition.z);
        }
    }

    void InstantiateEnemy(GameObject goObject, ref GameObject goEnemyLocation)
    {
        // The placeholder's Enemy_Placer does the cloning.
        goEnemyLocation.GetComponent<Enemy_Placer>().Init(goObject);
    }

    // Use this for initialization
    void Awake()
    {
        // Later instances leave lbBlocks on the first one.
        if (lbBlocks == null)
        {
            lbBlocks = this;
        }
    }

    void Start()
    {
        // Allows one entrance and sets the shared background back to index 0.
        bCanMakeStairs = true;
        bJustEnteredTemple = false;
		Ground_Scroll.ResetBg();
    }

    // Update is called once per frame
    void Update()
    {
        //timer starts when score shows up
        if (Kneersite.kPlayer.CanChoose())
        {
            // Keeping the clock at zero makes the first blocks use row 0: all easy.
            iTimeIndex = 0;
            fTime = 0.0f;
        }
        else if (Consumable.cConsumable.IsSelected(Consumable.ConsumableType.Ninja_Start))
        {
            // Jumps to table row 60 (easy 25, medium 65, hard 10) and sets the score to 600 times
            // the multiplier.
            fTime = 60.0f;
            Kneersite.kPlayer.fScore = 600.0f * Kneersite.kPlayer.fScoreMultiplier;
            Consumable.cConsumable.Use();
        }
        else if (iTimeIndex < 300)
        {
            // Stops once iTimeIndex reaches 300, the top of its range.
            fTime += Time.deltaTime;
        }

        fTenguTime += Time.deltaTime;

        // The clamp keeps the lookup on rows 0 to 8, whose last time, 301, is above any index.
        iTimeIndex = Mathf.Clamp((int)(fTime), 0, 300);
    }
}
