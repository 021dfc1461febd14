/*
 * Drives the main menu by showing one of four panels at a time, loading scenes, opening store
 * pages and sharing the points total. Escape on the main panel opens the quit panel and requests
 * an interstitial ad. It also clears CheckQuit, so further presses do nothing until No or Back
 * shows the main panel and sets the flag again. Opening level select or help also clears the flag,
 * so Escape does nothing on those panels.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {
    public GameObject Main;
	public GameObject LevelSel;
	public GameObject Help;
	public GameObject Quit;
	public bool CheckQuit;
	void Start () {
        Main.SetActive (true);
        LevelSel.SetActive(false);
        Help.SetActive(false);
        Quit.SetActive(false);
        CheckQuit=true;
    }

    // Update is called once per frame
    void Update() { 

        if (Input.GetKeyDown(KeyCode.Escape) && CheckQuit)
        {
            Main.SetActive(false);
            LevelSel.SetActive(false);
            Help.SetActive(false);
            Quit.SetActive(true);
            CheckQuit=false;
			ShowAds.ShowInterstitial();
		}
	}
    public void OnClickwater()
    {
        // Loads the scene named "Levels" directly, without changing panels.
        Application.LoadLevel("Levels");
    }
    public void OnClickLevelSel()
    {
        Main.SetActive(false);
        LevelSel.SetActive(true);
        Help.SetActive(false);
        Quit.SetActive(false);
        CheckQuit=false;
    }
    public void OnClickHelp()
    {
        Main.SetActive(false);
        LevelSel.SetActive(false);
        Help.SetActive(true);
        Quit.SetActive(false);
        CheckQuit=false;
    }
    public void OnClickNo()
    {
        Main.SetActive(true);
        LevelSel.SetActive(false);
        Help.SetActive(false);
        Quit.SetActive(false);
        CheckQuit=true;
    }
    public void OnClickBack()
    {
        Main.SetActive(true);
        LevelSel.SetActive(false);
        Help.SetActive(false);
        Quit.SetActive(false);
        CheckQuit=true;
    }
    public void OnClickYes()
    {
        // Application.Quit has no effect in the editor.
        Application.Quit();
    }
    public void OnClickMore()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
    }
    public void OnClickRate()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.balloongame");
    }


	public void OnClickShare()
	{
		
		// Shares the TotalPoints value stored in PlayerPrefs, which reads 0 if never set.
		SocialNetworks.ShareURL("My Total Points are ' "+PlayerPrefs.GetInt("TotalPoints")+" ' What's Yours?", "https://play.google.com/store/apps/details?id=com.example.balloongame");
		
	}
}
