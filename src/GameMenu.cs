/*
 * Runs one level's session from pause to game over or completion, with the score and speed
 * counters shared with other scripts. Start resets the static counters and shows only the gameplay
 * panel. Each frame, Update adds a chance for every 100 dummychance, raises speedinc on a frame
 * count, and checks Escape, GameComplete and whether chances are used up. It then refreshes the UI
 * texts. The button handlers switch between the four panels, set Time.timeScale and the audio
 * volume, and load scenes. Completion writes the "Level<world>:<level>" unlock key that LockLevel
 * seeds with 0, and game over may save TotalScore.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class GameMenu : MonoBehaviour {
	public GameObject GamePlay;
	public GameObject PausePanel;
	public GameObject CompletePanel;
	public GameObject OverPanel;
	public GameObject increasespeed;
	public GameObject increaselife;

	public float Timer;
	public static int Score;
	public static int points;
	public static int chances;
	public static int dummychance;
	public bool CheckPause;
	public bool checkchances;
	public static bool Gameover;
	public static bool GameComplete;
	public UnityEngine.UI.Text ShowTime;
	public UnityEngine.UI.Text ShowScore;
	public UnityEngine.UI.Text ShowPoints;
	public UnityEngine.UI.Text ShowChance;
	public UnityEngine.UI.Text CurrentShowScore;
	public UnityEngine.UI.Text CurrentShowPoints;
	public UnityEngine.UI.Text BestScore;
	public UnityEngine.UI.Text BestPoints;
	
	public string currentLevel;
	public int worldIndex;
	public int levelIndex;
	public float speedinc;
	public float checkspeed;
	public static float speedinc1;

	public static float timer;

	public static int ia;
	public static int ib;
	public static int ic;

	void Start () 
	{

increaselife.SetActive (false);
		
		increasespeed.SetActive (false);
        GamePlay.SetActive (true);
        PausePanel.SetActive(false);
        CompletePanel.SetActive(false);
        OverPanel.SetActive(false);
        CheckPause=true;
        checkchances=true;
        Gameover = false;
        GameComplete =  false;
        // A session starts with one chance; Update adds more up to 5 and ends the game at 0.
        chances = 1;
		dummychance = 0;
        points = 0;
	
		 Score=0;
		timer = 0;
		ia = 1;
		ib = 2;
		ic = 3;
        currentLevel = Application.loadedLevelName;
        // Removes the "Level" prefix, so scene "Level1.3" stores "1.3", which OnNextClick later
        // parses.
        PlayerPrefs.SetString("PlayLevel", currentLevel.Substring("Level".Length));
		// A soundcheck of 1 means muted, the same rule soundmute uses.
		if(PlayerPrefs.GetInt("soundcheck")==1)
		{
			AudioListener.volume=0;
		}
		else
		{
			AudioListener.volume=1;
			
		}
		ShowAds.HideBanner();



    }

	void Update () 
	{

		// Copies the instance speed into a static each frame so it can be read without a reference
		// to this component.
		speedinc1 = speedinc;
		// Trades 100 dummychance for one chance while below 5, e.g. 4 chances and 100 dummychance
		// give 5 and 0; at 5 chances dummychance keeps growing.
		if (chances < 5 && dummychance >= 100) {
			chances++;
			dummychance=0;
			StartCoroutine(checklifeinc());
		}
	// Speed rises 0.3 per step only while below checkspeed, e.g. speedinc 1.0 with checkspeed 1.5
	// goes to 1.3, then 1.6, then stops.
	if(speedinc<checkspeed)
		{
			// The static timer counts frames, so a step comes about every 1300 frames and depends
			// on frame rate.
			if(timer > 1300)
			{
			timer=0;
			speedinc = speedinc + 0.3f;
				// ia, ib and ic start at 1, 2 and 3 in Start and each rise by one per speed step.
				ia++;
				ib++;
				ic++;
				StartCoroutine(checkspeedinc());
			}
			
			else
			{
				timer++;
				
			}
		}	
		
				// CheckPause is false while a panel is open, so Escape cannot pause again until
				// Resume sets it.
				if(Input.GetKeyDown(KeyCode.Escape) && CheckPause )
		        {
		        	OnClickPause();
		        }
		       if(GameComplete)
		       {
                      // The static flag is cleared before the panel opens so completion is handled
                      // only once.
                      GameComplete =false;
                      OnClickComplete();
                  }
		
		        if( chances <=0 && checkchances)
				{
		        	// checkchances blocks this from running again on later frames; the best score
		        	// is saved before the game-over panel opens.
		        	checkchances=false;
					chances=0;
			        Gameover=false;
					checkbestscore();
					OnGameOver();
				}
        // Shows the public Timer field, not the static frame counter timer.
        ShowTime.text=Timer.ToString("0.00");
        ShowScore.text="Score:"+Score;
        ShowPoints.text="Points:"+points;
        ShowChance.text="Chances:"+chances;
        CurrentShowScore.text="Current:"+Score;
        CurrentShowPoints.text="Current:"+points;
        BestScore.text="Bset:"+PlayerPrefs.GetInt("TotalScore");
        BestPoints.text="Total:"+PlayerPrefs.GetInt("TotalPoints");
    }
    
    public void onshare()
	{

		SocialNetworks.ShareURL("My  Best Score is ' "+PlayerPrefs.GetInt("TotalScore")+" ' What's Yours?", "https://play.google.com/store/apps/details?id=com.example.balloongame");
		
	}
    public void OnClickPause()
    {
		AudioListener.volume=0;
        // A timeScale of 0 also stalls the WaitForSeconds banner coroutines until play resumes.
        Time.timeScale=0;
        GamePlay.SetActive (false);
        PausePanel.SetActive(true);
        CompletePanel.SetActive(false);
        OverPanel.SetActive(false);
        CheckPause=false;

		ShowAds.ShowInterstitial();
		ShowAds.ShowBanner();
    }
    public void OnClickResume()
    {
        Time.timeScale=1;
        GamePlay.SetActive (true);
        PausePanel.SetActive(false);
        CompletePanel.SetActive(false);
        OverPanel.SetActive(false);
        CheckPause=true;
		// Resume restores the volume from the saved mute setting rather than simply unmuting.
		if(PlayerPrefs.GetInt("soundcheck")==1)
		{
			AudioListener.volume=0;
		}
		else
		{
			AudioListener.volume=1;
			
		}
		ShowAds.HideBanner();
    }
    public void OnClickRestart()
    {
        Time.timeScale=1;
		// These statics outlive the scene load; Start also resets them when the reloaded scene
		// begins. At 0 chances this frame's Update would end the game and stop time before the load.
		chances=1;
		Score=0;
        Application.LoadLevel(Application.loadedLevel);
		if(PlayerPrefs.GetInt("soundcheck")==1)
		{
			AudioListener.volume=0;
		}
		else
		{
			AudioListener.volume=1;
			
		}
		ShowAds.HideBanner();
    }
    public void OnClickHome()
    {
		Time.timeScale=1;
        Application.LoadLevel ("Main Menu");
		ShowAds.ShowInterstitial();
		ShowAds.ShowBanner();
    }
    public void OnClickLevels()
    {
		Time.timeScale=1;
        Application.LoadLevel("World1");
    }
    public void OnNextClick()
    {
        Time.timeScale=1;
        // PlayLevel holds a level number such as "1.9"; the next level of the same world is "1.10",
        // which loads "Level1.10".
        string playLevel = PlayerPrefs.GetString("PlayLevel");
        int dot = playLevel.IndexOf('.');
        string nextLevel = playLevel.Substring(0, dot + 1) + (int.Parse(playLevel.Substring(dot + 1)) + 1);
        PlayerPrefs.SetString("PlayLevel", nextLevel);
        print(PlayerPrefs.GetString("PlayLevel"));
        Application.LoadLevel("Level" + nextLevel);

    }
    public void OnGameOver()
    {
		AudioListener.volume=0;
        Time.timeScale=0;
        Gameover=false;
        GamePlay.SetActive (false);
        PausePanel.SetActive(false);
        CompletePanel.SetActive(false);
        OverPanel.SetActive(true);
        CheckPause=false;
		checkchances=false;
		ShowAds.ShowInterstitial();
		ShowAds.ShowBanner();
    }
    public void OnClickComplete()
    {
		GameComplete=false;
		// Freezes play behind the complete panel, then records the next level as unlocked.
		Time.timeScale=0;
        GamePlay.SetActive (false);
        PausePanel.SetActive(false);
        CompletePanel.SetActive(true);
        OverPanel.SetActive(false);
        CheckPause=false;
		checkchances=false;
        UnlockLevels();
    }
	/// <summary>
	/// Matches currentLevel against "Level&lt;i+1&gt;.&lt;j&gt;" and sets the following level's key
	/// to 1, e.g. "Level1.4" sets "Level1:5". With levels 39 the last match is Level1.38; a name
	/// that matches nothing unlocks nothing.
	/// </summary>
	public void UnlockLevels()
    {
        
        for (int i = 0; i < LockLevel.worlds; i++)
        {
            for (int j = 1; j < LockLevel.levels; j++)
            {
                
                if (currentLevel == "Level" + (i + 1).ToString() + "." + j.ToString())
                {
                    worldIndex = i + 1;
                    levelIndex = j + 1;
                    PlayerPrefs.SetInt("Level" + worldIndex.ToString() + ":" + levelIndex.ToString(), 1);

                }
            }
        }

    }
	public void checkbestscore()
	{
		
		int checkbest=PlayerPrefs.GetInt("TotalScore");
		// An unset key reads as 0, and a tie rewrites the same value.
		if(checkbest<=Score)
		{
			PlayerPrefs.SetInt("TotalScore", Score);
		}
	}

	/// <summary>
	/// Shows the extra-life banner for 3 seconds of scaled time.
	/// </summary>
	public IEnumerator checklifeinc()
	{
		increaselife.SetActive (true);
		
		yield return new WaitForSeconds(3);
		
		increaselife.SetActive (false);
	}
	public IEnumerator checkspeedinc()
	{
		increasespeed.SetActive (true);
		yield return new WaitForSeconds(3);
		increasespeed.SetActive (false);
	}
	
}
