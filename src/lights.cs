/*
 * Flashes light2 in a repeating one-second cycle: off 0.1 s, on 0.4 s, off 0.2 s, on 0.3 s. The
 * coroutine then starts itself again.
 */
using UnityEngine;
using System.Collections;

public class lights : MonoBehaviour {
	public GameObject light1;
	public GameObject light2;
	// Use this for initialization
	void Start () 
	{
		StartCoroutine (lightnings());
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public IEnumerator lightnings()
	{
		light2.SetActive (false);
		yield return new WaitForSeconds(0.1f);
		light2.SetActive (true);
		yield return new WaitForSeconds(0.4f);
		light2.SetActive (false);
		yield return new WaitForSeconds(0.2f);
		light2.SetActive (true);
		yield return new WaitForSeconds(0.3f);
		StartCoroutine (lightnings());

	}
}
