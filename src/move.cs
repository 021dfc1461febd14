/*
 * A tappable rising item that climbs each frame at the shared GameMenu speed and costs a chance if
 * it reaches the screen top untapped. A tap through dest1p, dest5p or dest10p swaps the sprite,
 * plays the sound and shows drops. It then credits GameMenu.ia, ib or ic to the saved total and
 * the session, and destroys the item 0.3 seconds later. State is shared with GameMenu only through
 * its static fields.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;


public class move : MonoBehaviour 
{
	public RectTransform panelRectTransform;
	public AudioSource source;
	public AudioClip clipss;
    public Sprite newsprite;
	public Button btn;
	public bool checkmove;
	public GameObject drops;
	public bool destok;

	/// <summary>
	/// checkmove true means untapped and rising; the animator stays off until a tap enables it.
	/// </summary>
	void Start () 
	{
	checkmove = true;
	destok = false;
	StartCoroutine (setanchors ());
	GetComponent<Animator> ().enabled = false;
	drops.SetActive (false);
	}


	/// <summary>
	/// Moves up GameMenu.speedinc1 per frame while running and untapped, otherwise down 0.5; the
	/// step is per frame and not scaled by deltaTime, so it also applies while paused.
	/// </summary>
	void Update () 
	{
	if (Time.timeScale != 0 && checkmove) 
	{
	transform.Translate (0, GameMenu.speedinc1, 0);
	}
	else
	{
	transform.Translate (0, -0.5f, 0);
	}
	// Once y reaches Screen.height, one chance is lost and the item is removed.
	if (transform.position.y >= Screen.height) 
	{
	GameMenu.chances--;
	DestroyObject (this.gameObject);
	Destroy (this.gameObject);
	}
	}


	/// <summary>
	/// Overrides the anchors and pivot of panelRectTransform after a 0.2 second delay.
	/// </summary>
	public IEnumerator setanchors() 
	{
	yield return new WaitForSeconds (0.2f);
	panelRectTransform.anchorMin = new Vector2(0.02360515f,0.0666f);
	panelRectTransform.anchorMax = new Vector2(1f,1f);
	panelRectTransform.pivot = new Vector2(0.5f,0.5f);
	}


	/// <summary>
	/// Awards GameMenu.ia points both to the saved total and to the session. checkmove stops upward
	/// movement during the 0.3 second destroy delay, and
	/// makes further taps on the same item award nothing.
	/// </summary>
	public void dest1p () 
	{
	if (!checkmove) return;
	GetComponent<Animator> ().enabled = true;
	checkmove = false;
	btn.image.overrideSprite=newsprite;
	drops.SetActive (true);
	source.PlayOneShot(clipss);
	StartCoroutine (wait1 ());
	PlayerPrefs.SetInt ("TotalPoints",PlayerPrefs.GetInt("TotalPoints") + GameMenu.ia);
	GameMenu.Score += 1;
	GameMenu.points += GameMenu.ia;
	GameMenu.dummychance += 1;
	}

	public IEnumerator wait1()
	{
	yield return new WaitForSeconds (0.3f);
	DestroyObject (this.gameObject);
	Destroy (this.gameObject);
	}


	/// <summary>
	/// Same steps as dest1p, but credits GameMenu.ib.
	/// </summary>
	public void dest5p () 
	{
	if (!checkmove) return;
	checkmove = false;
	btn.image.overrideSprite =newsprite;
	drops.SetActive (true);
	source.PlayOneShot(clipss);
	StartCoroutine (wait2 ());
	GameMenu.Score += 1;
	PlayerPrefs.SetInt ("TotalPoints",PlayerPrefs.GetInt("TotalPoints") + GameMenu.ib);
	GetComponent<Animator> ().enabled = true;
	GameMenu.points += GameMenu.ib;
	GameMenu.dummychance += 1;
	}

	public IEnumerator wait2()
	{
	yield return new WaitForSeconds (0.3f);
	DestroyObject (this.gameObject);
	Destroy (this.gameObject);
	}

	/// <summary>
	/// Same again with GameMenu.ic; here the destroy coroutine is started last.
	/// </summary>
	public void dest10p () 
	{
	if (!checkmove) return;
	checkmove = false;
	btn.image.overrideSprite=newsprite;
	drops.SetActive (true);
	source.PlayOneShot(clipss);
	GameMenu.Score += 1;
	PlayerPrefs.SetInt ("TotalPoints",PlayerPrefs.GetInt("TotalPoints") + GameMenu.ic);
	GetComponent<Animator> ().enabled = true;
	GameMenu.points += GameMenu.ic;
	GameMenu.dummychance += 1;
	StartCoroutine (wait3 ());
	}

	public IEnumerator wait3()
	{
	yield return new WaitForSeconds (0.3f);
	DestroyObject (this.gameObject);
	Destroy (this.gameObject);
	}
}
