/*
 * Drives the level-select screen by switching between the main, air and water category panels. A
 * level loads when its lock is open; otherwise its button offers an unlock dialog once enough
 * points are saved. All lock state and the point total live in PlayerPrefs, where a key never set
 * reads as 0 and so counts as locked, and a purchase writes 1. Each level method checks its key,
 * the matching Buy method deducts the cost and sets the key, and checklocks, called every frame,
 * keeps the lock overlays in step with the saved keys.
 */
using UnityEngine;

public class Levels : MonoBehaviour 
{
	/// <summary>
	/// The air, bac and, once unlocked, water methods each leave exactly one of these three panels
	/// active.
	/// </summary>
	public GameObject Maincat, aircat, watercat;
	public GameObject Loading;
	/// <summary>
	/// Unlock dialogs: b1 is for the water category, and b2 to b6 are for levels costing 25000,
	/// 35000, 50000, 100000 and 15000.
	/// </summary>
	public GameObject b1, b2, b3, b4, b5, b6;
	/// <summary>
	/// aimg1 to aimg5 and wimg1 to wimg5 mirror airenvlock1 to airenvlock5, and mainwimg1 mirrors
	/// WaterLock.
	/// </summary>
	public GameObject aimg1, aimg2, aimg3, aimg4, aimg5;
	public GameObject mainwimg1, wimg1, wimg2, wimg3, wimg4, wimg5;
	/// <summary>
	/// Three labels that all show the same saved point total.
	/// </summary>
	public UnityEngine.UI.Text p1, p2, p3;

	/// <summary>
	/// Runs checklocks first so the overlays match saved state on the first frame, then opens on
	/// the main panel with every dialog hidden.
	/// </summary>
	void Start () 
	{
		checklocks ();
		Maincat.SetActive (true);
		aircat.SetActive (false);
		watercat.SetActive (false);
		Loading.SetActive (false);
		b1.SetActive (false);
		b2.SetActive (false);
		b3.SetActive (false);
		b4.SetActive (false);
		b5.SetActive (false);
		b6.SetActive (false);
	}


	/// <summary>
	/// Refreshes the overlays and labels every frame, so any change to PlayerPrefs shows up within
	/// one frame without extra calls.
	/// </summary>
	void Update () 
	{
		checklocks ();
		p1.text = "Points:" + PlayerPrefs.GetInt ("TotalPoints");
		p2.text = "Points:" + PlayerPrefs.GetInt ("TotalPoints");
		p3.text = "Points:" + PlayerPrefs.GetInt ("TotalPoints");
	}
	public void air () 
	{
		Maincat.SetActive (false);
		aircat.SetActive (true);
		watercat.SetActive (false);
    }
	/// <summary>
	/// Opens the water panel only when WaterLock is 1; when locked with at least 50000 points it
	/// shows b1, and below that nothing happens.
	/// </summary>
	public void water () 
	{
		if (PlayerPrefs.GetInt ("WaterLock")==1) 
		{
			Maincat.SetActive (false);
			aircat.SetActive (false);
			watercat.SetActive (true);
		}
		else if (PlayerPrefs.GetInt ("WaterLock")==0 && PlayerPrefs.GetInt ("TotalPoints")>=50000) 
		{
			b1.SetActive (true);
		}

	}
	/// <summary>
	/// The first level of each category has no lock check.
	/// </summary>
	public void enva1 () 
	{
        Application.LoadLevel("Level1.1");
		Loading.SetActive (true);
		ShowAds.HideBanner ();
	}
	/// <summary>
	/// Level 2 is gated by airenvlock5 at 15000 points. For example, with 30000 points and the key
	/// unset, b6 opens; Buy6 then leaves 15000, and the next tap loads the level.
	/// </summary>
	public void enva2 () 
	{
		if (PlayerPrefs.GetInt ("airenvlock5")==1) 
		{
			Application.LoadLevel("Level1.2");
			Loading.SetActive (true);
			ShowAds.HideBanner ();
		}

		else if (PlayerPrefs.GetInt ("airenvlock5")==0 && PlayerPrefs.GetInt ("TotalPoints")>=15000) 
		{
			b6.SetActive (true);
		}
	}
	/// <summary>
	/// The remaining levels follow the same pattern: level 3 uses airenvlock1 at 25000, level 4
	/// airenvlock2 at 35000, level 5 airenvlock3 at 50000 and level 6 airenvlock4 at 100000.
	/// </summary>
	public void enva3 ()
	{
		if (PlayerPrefs.GetInt ("airenvlock1")==1) 
		{
			Application.LoadLevel("Level1.3");
			Loading.SetActive (true);
			ShowAds.HideBanner ();
		}

		else if (PlayerPrefs.GetInt ("airenvlock1")==0 && PlayerPrefs.GetInt ("TotalPoints")>=25000) 
		{
			b2.SetActive (true);
		}
	}
	public void enva4 () 
	{
		if (PlayerPrefs.GetInt ("airenvlock2")==1) 
		{
			Application.LoadLevel("Level1.4");
			Loading.SetActive (true);
			ShowAds.HideBanner ();
		}

		else if (PlayerPrefs.GetInt ("airenvlock2")==0 && PlayerPrefs.GetInt ("TotalPoints")>=35000) 
		{
			b3.SetActive (true);
		}
	}
	public void enva5 () 
	{
		if (PlayerPrefs.GetInt ("airenvlock3")==1) 
		{
			Application.LoadLevel("Level1.5");
			Loading.SetActive (true);
			ShowAds.HideBanner ();
		}

		else if (PlayerPrefs.GetInt ("airenvlock3")==0 && PlayerPrefs.GetInt ("TotalPoints")>=50000) 
		{
			b4.SetActive (true);
		}
	}
	public void enva6 () 
	{
		if (PlayerPrefs.GetInt ("airenvlock4")==1) 
		{
			Application.LoadLevel("Level1.6");
			Loading.SetActive (true);
			ShowAds.HideBanner ();
		}

		else if (PlayerPrefs.GetInt ("airenvlock4")==0 && PlayerPrefs.GetInt ("TotalPoints")>=100000) 
		{
			b5.SetActive (true);
		}
	}

	/// <summary>
	/// Water levels reuse the air lock keys and dialogs, so buying a level in either category
	/// unlocks the same-numbered level in both.
	/// </summary>
	public void envw1 () 
	{
		Application.LoadLevel("Level1.7");
		Loading.SetActive (true);
		ShowAds.HideBanner ();
	}
	public void envw2 () 
	{
		if (PlayerPrefs.GetInt ("airenvlock5")==1) 
		{
			Application.LoadLevel("Level1.8");
			Loading.SetActive (true);
			ShowAds.HideBanner ();
		}

		else if (PlayerPrefs.GetInt ("airenvlock5")==0 && PlayerPrefs.GetInt ("TotalPoints")>=15000) 
		{
			b6.SetActive (true);
		}
	}
	public void envw3 ()
	{
		if (PlayerPrefs.GetInt ("airenvlock1")==1) 
		{
			Application.LoadLevel("Level1.9");
			Loading.SetActive (true);
			ShowAds.HideBanner ();
		}

		else if (PlayerPrefs.GetInt ("airenvlock1")==0 && PlayerPrefs.GetInt ("TotalPoints")>=25000) 
		{
			b2.SetActive (true);
		}
	}
	public void envw4 () 
	{
		if (PlayerPrefs.GetInt ("airenvlock2")==1) 
		{
			Application.LoadLevel("Level1.10");
			Loading.SetActive (true);
			ShowAds.HideBanner ();
		}

		else if (PlayerPrefs.GetInt ("airenvlock2")==0 && PlayerPrefs.GetInt ("TotalPoints")>=35000) 
		{
			b3.SetActive (true);
		}
	}
	public void envw5 () 
	{
		if (PlayerPrefs.GetInt ("airenvlock3")==1) 
		{
			Application.LoadLevel("Level1.11");
			Loading.SetActive (true);
			ShowAds.HideBanner ();
		}

		else if (PlayerPrefs.GetInt ("airenvlock3")==0 && PlayerPrefs.GetInt ("TotalPoints")>=50000) 
		{
			b4.SetActive (true);
		}
	}
	public void envw6 () 
	{
		if (PlayerPrefs.GetInt ("airenvlock4")==1) 
		{
			Application.LoadLevel("Level1.12");
			Loading.SetActive (true);
			ShowAds.HideBanner ();
		}

		else if (PlayerPrefs.GetInt ("airenvlock4")==0 && PlayerPrefs.GetInt ("TotalPoints")>=100000) 
		{
			b5.SetActive (true);
		}
	}
	/// <summary>
	/// A key equal to 0 shows its overlay and any other value hides it; each airenvlock key drives
	/// one air and one water overlay together.
	/// </summary>
	public void checklocks () 
	{
		if (PlayerPrefs.GetInt ("WaterLock")==0) 
		{
			mainwimg1.SetActive (true);
		}
		else 
		{
			mainwimg1.SetActive (false);
		}

		if (PlayerPrefs.GetInt ("airenvlock1")==0) 
		{
			aimg1.SetActive (true);
			wimg1.SetActive (true);
		}
		else 
		{
			aimg1.SetActive (false);
			wimg1.SetActive (false);
		}

		if (PlayerPrefs.GetInt ("airenvlock2")==0) 
		{
			aimg2.SetActive (true);
			wimg2.SetActive (true);
		}
		else 
		{
			aimg2.SetActive (false);
			wimg2.SetActive (false);
		}

		if (PlayerPrefs.GetInt ("airenvlock3")==0) 
		{
			aimg3.SetActive (true);
			wimg3.SetActive (true);
		}
		else 
		{
			aimg3.SetActive (false);
			wimg3.SetActive (false);
		}

		if (PlayerPrefs.GetInt ("airenvlock4")==0) 
		{
			aimg4.SetActive (true);
			wimg4.SetActive (true);
		}
		else 
		{
			aimg4.SetActive (false);
			wimg4.SetActive (false);
		}

		if (PlayerPrefs.GetInt ("airenvlock5")==0) 
		{
			aimg5.SetActive (true);
			wimg5.SetActive (true);
		}
		else 
		{
			aimg5.SetActive (false);
			wimg5.SetActive (false);
		}
	}
	/// <summary>
	/// Loads scene index 0.
	/// </summary>
	public void backmain () 
	{
        Application.LoadLevel(0);
    }
	public void bac () 
	{
		Maincat.SetActive (true);
		aircat.SetActive (false);
		watercat.SetActive (false);

    }
	/// <summary>
	/// Closes whichever unlock dialog is open without spending points.
	/// </summary>
	public void nooo () 
	{
		b1.SetActive (false);
		b2.SetActive (false);
		b3.SetActive (false);
		b4.SetActive (false);
		b5.SetActive (false);
		b6.SetActive (false);
	}
	/// <summary>
	/// Relies on water having checked the balance before showing b1; this method only deducts
	/// 50000, sets WaterLock and hides the overlay.
	/// </summary>
	public void buy1 () 
	{
		b1.SetActive (false);
		PlayerPrefs.SetInt ("TotalPoints", PlayerPrefs.GetInt ("TotalPoints") - 50000);
		PlayerPrefs.SetInt ("WaterLock", 1);
		mainwimg1.SetActive (false);
	}
	/// <summary>
	/// Each Buy method hides its dialog and overlays, deducts the cost checked by the matching
	/// level method, and sets its key to 1; checklocks would also hide the overlays on the next
	/// frame.
	/// </summary>
	public void Buy2 () 
	{
		b2.SetActive (false);
		aimg1.SetActive (false);
		wimg1.SetActive (false);
		PlayerPrefs.SetInt ("TotalPoints", PlayerPrefs.GetInt ("TotalPoints") - 25000);
		PlayerPrefs.SetInt ("airenvlock1", 1);


	}
	public void Buy3 () 
	{
		b3.SetActive (false);
		aimg2.SetActive (false);
		wimg2.SetActive (false);
		PlayerPrefs.SetInt ("TotalPoints", PlayerPrefs.GetInt ("TotalPoints") - 35000);
		PlayerPrefs.SetInt ("airenvlock2", 1);
	}
	public void Buy4 () 
	{
		b4.SetActive (false);
		aimg3.SetActive (false);
		wimg3.SetActive (false);
		PlayerPrefs.SetInt ("TotalPoints", PlayerPrefs.GetInt ("TotalPoints") - 50000);
		PlayerPrefs.SetInt ("airenvlock3", 1);
	}
	public void Buy5 () 
	{
		b5.SetActive (false);
		aimg4.SetActive (false);
		wimg4.SetActive (false);
		PlayerPrefs.SetInt ("TotalPoints", PlayerPrefs.GetInt ("TotalPoints") - 100000);
		PlayerPrefs.SetInt ("airenvlock4", 1);
	}
	public void Buy6 () 
	{
		b6.SetActive (false);
		aimg5.SetActive (false);
		wimg5.SetActive (false);
		PlayerPrefs.SetInt ("TotalPoints", PlayerPrefs.GetInt ("TotalPoints") - 15000);
		PlayerPrefs.SetInt ("airenvlock5", 1);
	}
}
