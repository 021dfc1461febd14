/*
 * Keeps the mute choice in PlayerPrefs "soundcheck" (1 is muted, any other value is on) and
 * applies it to the global AudioListener volume and the two icons. The public handlers write the
 * key so the choice persists across scenes.
 */
using UnityEngine;

public class soundmute : MonoBehaviour {

	public GameObject soundON;
	public GameObject soundOFf;
	
	void Start () 
	{
		print(PlayerPrefs.GetInt("soundcheck"));
		if(PlayerPrefs.GetInt("soundcheck")==1)
		{
			soundON.SetActive (false);
			soundOFf.SetActive(true);
			AudioListener.volume=0;
		}
		else
		{
			soundON.SetActive (true);
			soundOFf.SetActive(false);
			AudioListener.volume=1;
			
		}

	}
	/// <summary>
	/// Reapplies the saved setting every frame, so any other volume change made while this object
	/// is active is replaced on the next frame.
	/// </summary>
	void Update()
	{
		if(PlayerPrefs.GetInt("soundcheck")==1)
		{
			soundON.SetActive (false);
			soundOFf.SetActive(true);
			AudioListener.volume=0;
		}
		else
		{
			soundON.SetActive (true);
			soundOFf.SetActive(false);
			AudioListener.volume=1;
			
		}
	}
	
	public void audiolistenerMUTe()
	{
		AudioListener.volume=0;
		soundON.SetActive (false);
		soundOFf.SetActive(true);
		PlayerPrefs.SetInt("soundcheck",1);
	}
	public void audiolistenerON()
	{
		AudioListener.volume=1;
		soundON.SetActive(true);
		soundOFf.SetActive(false);
		PlayerPrefs.SetInt("soundcheck",0);
	}
}
