/*
 * Drives a level-select map. Start reads the saved count of unlocked levels from PlayerPrefs,
 * parks the plane sprite on the highest unlocked marker, shows that level's number and preview
 * images, and adds colliders to the unlocked markers. Update turns each mouse press into a physics
 * raycast. A hit on a marker tagged Level1 to Level15 stores that number in the static
 * Constants.LevelCount, turns the plane toward the marker and tweens it there over two seconds; a
 * hit on the StartMission or BackToMainMenu object shows the loading view and loads a scene.
 * Constants.LevelCount is the state shared with other code: it picks which of three gameplay
 * scenes Start Mission loads, and Update also derives Constants.TimeForWave from it on every
 * frame.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ChangeMissionScript : MonoBehaviour
{
    public GameObject LoadingView;
    public GameObject[] MissionLocked;
    public GameObject StartMission;
    public bool moved;
    private int LevelSelected;
    public Dictionary<int, bool> levelsDictionary = new Dictionary<int, bool>();
    private Ray ray;
    private RaycastHit hit;
    /// <summary>
    /// Saved unlocked-level count, read once in Start; it decides which markers get colliders and
    /// where the plane starts.
    /// </summary>
    private int levelsUnlocked;
    public GameObject Back;
    public GameObject LeftButton;
    public GameObject RightButton;
    public GameObject LockImage;
    public GameObject OKButton;
    public GameObject PreviousLevelUnlockScreen;
    public AudioClip ButtonClickSound;
    public Sprite StartMissionSprite;
    public Sprite StartMissionPressedSprite;
    public Sprite BackButtonSprite;
    public Sprite BackButtonPressedSprite;
    public Sprite LeftButtonSprite;
    public Sprite LeftButtonPressedSprite;
    public Sprite RightButtonSprite;
    public Sprite RightButtonPressedSprite;
    public Sprite OkButtonSprite;
    public Sprite OkButtonPressedSprite;
    private int selectedImage;
    public GameObject levelNoImage;
    public GameObject levelImage;
    /// <summary>
    /// Preview sprites indexed by level - 1: level 1 uses entry 0 and the Level15 branch reads
    /// entry 14, so every marker needs 15 entries here.
    /// </summary>
    public Sprite[] LevelImages;
    /// <summary>
    /// Number sprites with the same level - 1 indexing as LevelImages.
    /// </summary>
    public Sprite[] LevelNumberImage;
    public GameObject Map;
    public GameObject[] Levels;
    /// <summary>
    /// Parent of the level markers in level order; Start treats child i as level i + 1, so with 3
    /// levels unlocked children 0, 1 and 2 lose their second child and gain a BoxCollider.
    /// </summary>
    public GameObject LevelsToUnlock;
    /// <summary>
    /// Plane Start puts on the highest unlocked level; Update rotates and tweens it toward each
    /// tapped marker.
    /// </summary>
    public GameObject PlaneSprite;
    /// <summary>
    /// One anchor per level, indexed by level - 1; Start reads entry levelsUnlocked - 1, so there
    /// must be at least as many entries as the saved unlocked count.
    /// </summary>
    public GameObject[] LevelPositions;

    private void Start()
    {

		// Requests an interstitial ad as soon as the map opens, using the selection-screen ad id.
		MoPubAds.requestInterstitalAd (MoPubAds._interstitialOnSelectionId);

        // Time.timeScale is global and survives scene loads, so a scene that paused or slowed time
        // would otherwise leave this map frozen or slowed.
        Time.timeScale = 1.0f;
        // Buttons start in their unpressed look; Update restores the same sprites on every mouse
        // release.
        Back.GetComponent<SpriteRenderer>().sprite = BackButtonSprite;
        LeftButton.GetComponent<SpriteRenderer>().sprite = LeftButtonSprite;
        RightButton.GetComponent<SpriteRenderer>().sprite = RightButtonSprite;
        StartMission.GetComponent<SpriteRenderer>().sprite = StartMissionSprite;

        // Logs the value carried over from earlier code; it is overwritten a few statements below.
        Debug.Log("Constansts.levelcount"+Constants.LevelCount);
		// A new player has no saved key yet, and the first level is always open, so the default is
		// 1, as the indexing with levelsUnlocked - 1 below needs.
		levelsUnlocked=PlayerPrefs.GetInt(Constants.PLAYER_PREF_LEVELS_UNLOCKED, 1);
        // Places the plane on the highest unlocked level's anchor with z reduced by 5, the same
        // depth offset Update uses when tweening. A saved count of 4 reads LevelPositions[3].
        PlaneSprite.transform.position = new Vector3(LevelPositions[levelsUnlocked-1].transform.position.x, LevelPositions[levelsUnlocked-1].transform.position.y, LevelPositions[levelsUnlocked-1].transform.position.z - 5f);
        levelNoImage.GetComponent<SpriteRenderer>().sprite = LevelNumberImage[levelsUnlocked-1];
		// Reads the same key again so the selection defaults to the highest unlocked level;
		// pressing Start Mission without tapping a marker then launches that level.
		Constants.LevelCount = PlayerPrefs.GetInt(Constants.PLAYER_PREF_LEVELS_UNLOCKED, 1);

		Debug.Log ("Level count " + Constants.LevelCount);

        // Shows the preview for that default level, again indexed by level - 1.
        levelImage.GetComponent<SpriteRenderer>().sprite = LevelImages[Constants.LevelCount - 1];

		// Walks every marker but changes only the first levelsUnlocked of them; later markers keep
		// their state and get no collider here.
		for (int i=0; i<LevelsToUnlock.transform.GetChildCount(); i++)
		{
			if(i<levelsUnlocked)
			{
				LevelsToUnlock.transform.GetChild(i).transform.GetChild(1).gameObject.SetActive(false);
				// This 0.8-unit box is what the raycast in Update can hit on an unlocked marker;
				// Start runs once per scene load, so each marker gets one box.
				LevelsToUnlock.transform.GetChild(i).transform.gameObject.AddComponent<BoxCollider>().size = new Vector3(0.8f, 0.8f, 0.8f);
			}
		}
    }

    private void Update()
    {
        // On any mouse release all five buttons return to their normal sprites, whichever one was
        // pressed.
        if (Input.GetMouseButtonUp(0))
        {
            StartMission.GetComponent<SpriteRenderer>().sprite = StartMissionSprite;
            Back.GetComponent<SpriteRenderer>().sprite = BackButtonSprite;
            LeftButton.GetComponent<SpriteRenderer>().sprite = LeftButtonSprite;
            RightButton.GetComponent<SpriteRenderer>().sprite = RightButtonSprite;
            OKButton.GetComponent<SpriteRenderer>().sprite = OkButtonSprite;
        }
        // Unity also reports the Android back button as KeyCode.Escape, so both return to the main
        // menu scene.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("MainMenuScene");
        }

        if (Input.GetMouseButtonDown(0))
        {
            Debug.Log("In touch count ");
            // Casts from the main camera through the cursor; only objects with a collider can be
            // hit, so a marker without one ignores taps.
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit))
            {
                // Tags are tested in order and the first match wins; a hit on an object with no
                // listed tag does nothing. Each LevelN branch stores N, shows images N - 1, then
                // aims and moves the plane.
                if (hit.collider.tag == "Level1")
                {
                    Constants.LevelCount = 1;
                    // Direction from the plane to the marker, normalized; only x and y feed the
                    // angle below.
                    Vector3 newVec = hit.collider.transform.position - PlaneSprite.transform.position;
                    newVec.Normalize();
                    // Atan2 gives the angle from the +x axis; subtracting 90 makes the sprite's
                    // local +y point at the marker. Example: a marker straight above gives (0, 1),
                    // atan2 = 90°, rotation 0.
                    float rot_z = Mathf.Atan2(newVec.y, newVec.x) * Mathf.Rad2Deg;
                    PlaneSprite.transform.rotation = Quaternion.Euler(0f, 0f, rot_z - 90);
                    // Two-second tween to the marker, keeping the same -5 z offset as Start; the
                    // heading is computed from where the plane is at the moment of the tap.
                    iTween.MoveTo(PlaneSprite, new Vector3(hit.collider.transform.position.x, hit.collider.transform.position.y, hit.collider.transform.position.z - 5.0f), 2.0F);
                    //Putting level images
                    Debug.Log("levelNoImage LevelImages length is"+LevelImages.Length);
                    levelNoImage.GetComponent<SpriteRenderer>().sprite = LevelNumberImage[Constants.LevelCount - 1];
                    levelImage.GetComponent<SpriteRenderer>().sprite = LevelImages[Constants.LevelCount - 1];
                }
                else if (hit.collider.tag == "Level2")
                {
                    // Same steps as Level1 with the images set before the move; neither step
                    // depends on the other, so the order has no effect.
                    Constants.LevelCount = 2;
                    levelImage.GetComponent<SpriteRenderer>().sprite = LevelImages[Constants.LevelCount - 1];
                    levelNoImage.GetComponent<SpriteRenderer>().sprite = LevelNumberImage[Constants.LevelCount - 1];

                    Vector3 newVec = hit.collider.transform.position - PlaneSprite.transform.position;
                    newVec.Normalize();
                    float rot_z = Mathf.Atan2(newVec.y, newVec.x) * Mathf.Rad2Deg;
                    PlaneSprite.transform.rotation = Quaternion.Euler(0f, 0f, rot_z - 90);
                    iTween.MoveTo(PlaneSprite, new Vector3(hit.collider.transform.position.x, hit.collider.transform.position.y, hit.collider.transform.position.z - 5.0f), 2.0F);
                } 
                else if (hit.collider.tag == "Level3")
                {
                       Constants.LevelCount = 3;
                    levelImage.GetComponent<SpriteRenderer>().sprite = LevelImages[Constants.LevelCount - 1];
                    levelNoImage.GetComponent<SpriteRenderer>().sprite = LevelNumberImage[Constants.LevelCount - 1];
                    Vector3 newVec = hit.collider.transform.position - PlaneSprite.transform.position;
                    newVec.Normalize();
                    float rot_z = Mathf.Atan2(newVec.y, newVec.x) * Mathf.Rad2Deg;
                    PlaneSprite.transform.rotation = Quaternion.Euler(0f, 0f, rot_z - 90);
                    iTween.MoveTo(PlaneSprite, new Vector3(hit.collider.transform.position.x, hit.collider.transform.position.y, hit.collider.transform.position.z - 5.0f), 2.0F);
        
                }
                else if (hit.collider.tag == "Level4")
                {
                    Constants.LevelCount = 4;
                    levelImage.GetComponent<SpriteRenderer>().sprite = LevelImages[Constants.LevelCount - 1];
                    levelNoImage.GetComponent<SpriteRenderer>().sprite = LevelNumberImage[Constants.LevelCount - 1];
                    Vector3 newVec = hit.collider.transform.position - PlaneSprite.transform.position;
                    newVec.Normalize();
                    float rot_z = Mathf.Atan2(newVec.y, newVec.x) * Mathf.Rad2Deg;
                    PlaneSprite.transform.rotation = Quaternion.Euler(0f, 0f, rot_z - 90);
                    iTween.MoveTo(PlaneSprite, new Vector3(hit.collider.transform.position.x, hit.collider.transform.position.y, hit.collider.transform.position.z - 5.0f), 2.0F);
                   
                }
                else if (hit.collider.tag == "Level5")
                {
                    Constants.LevelCount = 5;
                    levelImage.GetComponent<SpriteRenderer>().sprite = LevelImages[Constants.LevelCount - 1];
                    levelNoImage.GetComponent<SpriteRenderer>().sprite = LevelNumberImage[Constants.LevelCount - 1];
                    Vector3 newVec = hit.collider.transform.position - PlaneSprite.transform.position;
                    newVec.Normalize();
                    float rot_z = Mathf.Atan2(newVec.y, newVec.x) * Mathf.Rad2Deg;
                    PlaneSprite.transform.rotation = Quaternion.Euler(0f, 0f, rot_z - 90);
                    iTween.MoveTo(PlaneSprite, new Vector3(hit.collider.transform.position.x, hit.collider.transform.position.y, hit.collider.transform.position.z - 5.0f), 2.0F);
                  
                }
                else if (hit.collider.tag == "Level6")
                {
                    Constants.LevelCount = 6;
                    levelImage.GetComponent<SpriteRenderer>().sprite = LevelImages[Constants.LevelCount - 1];
                    levelNoImage.GetComponent<SpriteRenderer>().sprite = LevelNumberImage[Constants.LevelCount - 1];
                    Vector3 newVec = hit.collider.transform.position - PlaneSprite.transform.position;
                    newVec.Normalize();
                    float rot_z = Mathf.Atan2(newVec.y, newVec.x) * Mathf.Rad2Deg;
                    PlaneSprite.transform.rotation = Quaternion.Euler(0f, 0f, rot_z - 90);
                    iTween.MoveTo(PlaneSprite, new Vector3(hit.collider.transform.position.x, hit.collider.transform.position.y, hit.collider.transform.position.z - 5.0f), 2.0F);
                 
                }
                else if (hit.collider.tag == "Level7")
                {
                    Constants.LevelCount = 7;
                    levelImage.GetComponent<SpriteRenderer>().sprite = LevelImages[Constants.LevelCount - 1];
                    levelNoImage.GetComponent<SpriteRenderer>().sprite = LevelNumberImage[Constants.LevelCount - 1];
                    Vector3 newVec = hit.collider.transform.position - PlaneSprite.transform.position;
                    newVec.Normalize();
                    float rot_z = Mathf.Atan2(newVec.y, newVec.x) * Mathf.Rad2Deg;
                    PlaneSprite.transform.rotation = Quaternion.Euler(0f, 0f, rot_z - 90);
                    iTween.MoveTo(PlaneSprite, new Vector3(hit.collider.transform.position.x, hit.collider.transform.position.y, hit.collider.transform.position.z - 5.0f), 2.0F);
                 
                }
                else if (hit.collider.tag == "Level8")
                {
                    Constants.LevelCount = 8;
                    levelImage.GetComponent<SpriteRenderer>().sprite = LevelImages[Constants.LevelCount - 1];
                    levelNoImage.GetComponent<SpriteRenderer>().sprite = LevelNumberImage[Constants.LevelCount - 1];
                    Vector3 newVec = hit.collider.transform.position - PlaneSprite.transform.position;
                    newVec.Normalize();
                    float rot_z = Mathf.Atan2(newVec.y, newVec.x) * Mathf.Rad2Deg;
                    PlaneSprite.transform.rotation = Quaternion.Euler(0f, 0f, rot_z - 90);
                    iTween.MoveTo(PlaneSprite, new Vector3(hit.collider.transform.position.x, hit.collider.transform.position.y, hit.collider.transform.position.z - 5.0f), 2.0F);
                   
                }                   
                else if (hit.collider.tag == "Level9")
                {
                    Constants.LevelCount = 9;
                    levelImage.GetComponent<SpriteRenderer>().sprite = LevelImages[Constants.LevelCount - 1];
                    levelNoImage.GetComponent<SpriteRenderer>().sprite = LevelNumberImage[Constants.LevelCount - 1];
                    Vector3 newVec = hit.collider.transform.position - PlaneSprite.transform.position;
                    newVec.Normalize();
                    float rot_z = Mathf.Atan2(newVec.y, newVec.x) * Mathf.Rad2Deg;
                    PlaneSprite.transform.rotation = Quaternion.Euler(0f, 0f, rot_z - 90);
                    iTween.MoveTo(PlaneSprite, new Vector3(hit.collider.transform.position.x, hit.collider.transform.position.y, hit.collider.transform.position.z - 5.0f), 2.0F);
                 
                }
                else if (hit.collider.tag == "Level10")
                {
                    Constants.LevelCount = 10;
                    levelImage.GetComponent<SpriteRenderer>().sprite = LevelImages[Constants.LevelCount - 1];
                    levelNoImage.GetComponent<SpriteRenderer>().sprite = LevelNumberImage[Constants.LevelCount - 1];
                    Vector3 newVec = hit.collider.transform.position - PlaneSprite.transform.position;
                    newVec.Normalize();
                    float rot_z = Mathf.Atan2(newVec.y, newVec.x) * Mathf.Rad2Deg;
                    PlaneSprite.transform.rotation = Quaternion.Euler(0f, 0f, rot_z - 90);
                    iTween.MoveTo(PlaneSprite, new Vector3(hit.collider.transform.position.x, hit.collider.transform.position.y, hit.collider.transform.position.z - 5.0f), 2.0F);
                  
                }
                else if (hit.collider.tag == "Level11")
                {
                    Constants.LevelCount = 11;
                    levelImage.GetComponent<SpriteRenderer>().sprite = LevelImages[Constants.LevelCount - 1];
                    levelNoImage.GetComponent<SpriteRenderer>().sprite = LevelNumberImage[Constants.LevelCount - 1];
                    Vector3 newVec = hit.collider.transform.position - PlaneSprite.transform.position;
                    newVec.Normalize();
                    float rot_z = Mathf.Atan2(newVec.y, newVec.x) * Mathf.Rad2Deg;
                    PlaneSprite.transform.rotation = Quaternion.Euler(0f, 0f, rot_z - 90);
                    iTween.MoveTo(PlaneSprite, new Vector3(hit.collider.transform.position.x, hit.collider.transform.position.y, hit.collider.transform.position.z - 5.0f), 2.0F);
                   
                }
                else if (hit.collider.tag == "Level12")
                {
                    Constants.LevelCount = 12;
                    levelImage.GetComponent<SpriteRenderer>().sprite = LevelImages[Constants.LevelCount - 1];
                    levelNoImage.GetComponent<SpriteRenderer>().sprite = LevelNumberImage[Constants.LevelCount - 1];
                    Vector3 newVec = hit.collider.transform.position - PlaneSprite.transform.position;
                    newVec.Normalize();
                    float rot_z = Mathf.Atan2(newVec.y, newVec.x) * Mathf.Rad2Deg;
                    PlaneSprite.transform.rotation = Quaternion.Euler(0f, 0f, rot_z - 90);
                    iTween.MoveTo(PlaneSprite, new Vector3(hit.collider.transform.position.x, hit.collider.transform.position.y, hit.collider.transform.position.z - 5.0f), 2.0F);
                  
                }
                else if (hit.collider.tag == "Level13")
                {
                    Constants.LevelCount = 13;
                    levelImage.GetComponent<SpriteRenderer>().sprite = LevelImages[Constants.LevelCount - 1];
                    levelNoImage.GetComponent<SpriteRenderer>().sprite = LevelNumberImage[Constants.LevelCount - 1];
                    Vector3 newVec = hit.collider.transform.position - PlaneSprite.transform.position;
                    newVec.Normalize();
                    float rot_z = Mathf.Atan2(newVec.y, newVec.x) * Mathf.Rad2Deg;
                    PlaneSprite.transform.rotation = Quaternion.Euler(0f, 0f, rot_z - 90);
                    iTween.MoveTo(PlaneSprite, new Vector3(hit.collider.transform.position.x, hit.collider.transform.position.y, hit.collider.transform.position.z - 5.0f), 2.0F);
                  
                }
                else if (hit.collider.tag == "Level14")
                {
                    Constants.LevelCount = 14;
                    levelImage.GetComponent<SpriteRenderer>().sprite = LevelImages[Constants.LevelCount - 1];
                    levelNoImage.GetComponent<SpriteRenderer>().sprite = LevelNumberImage[Constants.LevelCount - 1];
                    Vector3 newVec = hit.collider.transform.position - PlaneSprite.transform.position;
                    newVec.Normalize();
                    float rot_z = Mathf.Atan2(newVec.y, newVec.x) * Mathf.Rad2Deg;
                    PlaneSprite.transform.rotation = Quaternion.Euler(0f, 0f, rot_z - 90);
                    iTween.MoveTo(PlaneSprite, new Vector3(hit.collider.transform.position.x, hit.collider.transform.position.y, hit.collider.transform.position.z - 5.0f), 2.0F);
                 
                }
                else if (hit.collider.tag == "Level15")
                {
                    Constants.LevelCount = 15;
                    levelImage.GetComponent<SpriteRenderer>().sprite = LevelImages[Constants.LevelCount - 1];
                    levelNoImage.GetComponent<SpriteRenderer>().sprite = LevelNumberImage[Constants.LevelCount - 1];
                    Vector3 newVec = hit.collider.transform.position - PlaneSprite.transform.position;
                    newVec.Normalize();
                    float rot_z = Mathf.Atan2(newVec.y, newVec.x) * Mathf.Rad2Deg;
                    PlaneSprite.transform.rotation = Quaternion.Euler(0f, 0f, rot_z - 90);
                    iTween.MoveTo(PlaneSprite, new Vector3(hit.collider.transform.position.x, hit.collider.transform.position.y, hit.collider.transform.position.z - 5.0f), 2.0F);
           
                }
               
                else if (hit.collider.tag =="StartMission")
                {
                    // The loading view turns on first. Each level from 1 to 15 appears in exactly
                    // one of the three lists below, so at most one LoadLevel call runs; any other
                    // LevelCount shows the view and loads nothing.
                    ShowLoading();
                    // Levels 1, 4, 10 and 12 play in the LandAttackInvasion scene.
                    if (Constants.LevelCount == 1 || Constants.LevelCount == 4 || Constants.LevelCount == 10 || Constants.LevelCount == 12)
                    {
                        Application.LoadLevel("LandAttackInvasion");
                    }


                    // Separate ifs rather than else branches; this works because the three lists
                    // share no level.
                    if (Constants.LevelCount == 2 || Constants.LevelCount == 6 || Constants.LevelCount == 9 || Constants.LevelCount == 14)
                    {
                        Application.LoadLevel("ModernNaval");  
                    }

                    // The remaining seven levels all use the WarAttack scene.
                    if (Constants.LevelCount == 3 || Constants.LevelCount == 5 || Constants.LevelCount == 7 || Constants.LevelCount == 8 || Constants.LevelCount == 11 || Constants.LevelCount == 13 || Constants.LevelCount == 15)
                    {
                        Application.LoadLevel("WarAttack");   
                    }
                }
                else if (hit.collider.tag =="BackToMainMenu")
                {
                    ShowLoading();
                    Application.LoadLevel("MainMenu");
                }
            }
        }
        // Runs every frame, tapped or not, so TimeForWave follows the current selection. Levels 1
        // to 7 give 300, 540, 540, 540, 660, 900 and 1120, levels 8 to 15 give 900, and any other
        // value leaves TimeForWave unchanged.
        if (Constants.LevelCount == 1)
        {
            Constants.TimeForWave = 300.0f;
        }
        if (Constants.LevelCount == 2)
        {
            Constants.TimeForWave = 540.0f;
        }
        if(Constants.LevelCount == 3)
        {
            Constants.TimeForWave = 540.0f;
        }
        if (Constants.LevelCount == 4)
        {
            Constants.TimeForWave = 540.0f;
        }
        if (Constants.LevelCount == 5)
        {
            Constants.TimeForWave = 660.0f;
        }
        if(Constants.LevelCount == 6)
        {
            Constants.TimeForWave = 900.0f;
        }
        if (Constants.LevelCount == 7)
        {
            Constants.TimeForWave = 1120.0f;
        }
        if (Constants.LevelCount == 8 || Constants.LevelCount == 9 || Constants.LevelCount == 10 || Constants.LevelCount == 11 || Constants.LevelCount == 12 || Constants.LevelCount == 13 || Constants.LevelCount == 14 || Constants.LevelCount == 15)
        {
            Constants.TimeForWave = 900.0f;
        }
       
    }

    /// <summary>
    /// Activates the loading overlay ahead of a scene load; nothing here hides it again.
    /// </summary>
    private void ShowLoading()
    {
        LoadingView.SetActive(true);
    }

    public void Play_ButtonClick_Sound()
    {
        // Plays the click clip on this object's AudioSource through the legacy audio property;
        // PlayOneShot lets rapid clicks overlap instead of cutting each other off.
        audio.PlayOneShot(ButtonClickSound);
    }

    private void OnApplicationQuit()
    {
		// Only iPhone and Android builds close analytics on quit; the editor and desktop players
		// do nothing here.
		if ((Application.platform == RuntimePlatform.IPhonePlayer) || (Application.platform == RuntimePlatform.Android))
		        { 
      		 	 Debug.Log("   *****   Unity3D :     OnApplicationQuit()    called");
				 AGameUtils.closeAnalytics();
		 	}
        
    }

	void OnApplicationPause(bool pauseStatus)
	{
		// On mobile, going to the background closes analytics and coming back reinitializes it,
		// pairing with the quit handler above.
		if ((Application.platform == RuntimePlatform.IPhonePlayer) || (Application.platform == RuntimePlatform.Android))
		{
			if (pauseStatus)
			{
				AGameUtils.closeAnalytics();
			}
			else
			{
				AGameUtils.initAnalytics();
			}
		}
	}

}
