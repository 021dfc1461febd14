/*
 * Spawns randomly chosen button prefabs into six UI slots, each on its own timer. Start launches
 * six coroutines, one per slot. Each waits a fixed delay of 2 to 3 seconds and rolls a number from
 * 1 to 6. It maps the roll to one of the six prefabs in its own order and instantiates that prefab
 * as a child of its slot's button. It then starts a fresh copy of itself, so each slot keeps
 * spawning while the component runs. The slots share only the prefab fields, and Update does
 * nothing.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

	public class BalloonSpawner : MonoBehaviour {
		/// <summary>
		/// The six parent slots: inst1 parents every spawn under position1, inst2 under position2,
		/// and so on up to inst6 under position6.
		/// </summary>
		public Button position1, position2, position3, position4, position5, position6;
		/// <summary>
		/// The six prefabs a roll picks from; each coroutine maps roll values 1 to 6 onto them in
		/// its own order.
		/// </summary>
		public Button buttonPrefab, buttonPrefab1, buttonPrefab2, buttonPrefab3, buttonPrefab4, buttonPrefab5;

		/// <summary>
		/// Starts all six spawn loops at once and they run independently, so the first spawns
		/// arrive 2, 2.2, 2.3, 2.5, 2.6 and 3 seconds after Start.
		/// </summary>
		void Start () {
		StartCoroutine (inst1 ());
		StartCoroutine (inst2 ());
		StartCoroutine (inst3 ());
		StartCoroutine (inst4 ());
		StartCoroutine (inst5 ());
		StartCoroutine (inst6 ());
		}
	
		/// <summary>
		/// Empty; all spawning is driven by the coroutines started in Start.
		/// </summary>
		void Update () {

	

		}
	/// <summary>
	/// Slot 1 loop: after 2 seconds it rolls once, spawns one prefab under position1 and restarts
	/// itself, so a spawn lands about every 2 seconds, roughly 30 per minute.
	/// </summary>
	public IEnumerator inst1() {
	yield return new WaitForSeconds (2f);
	// Random.Range with int arguments excludes the upper bound, so roll is always 1 to 6 and the
	// final else is never reached.
	int roll = Random.Range (1, 7);
	// Rolls 1 to 6 map in order to buttonPrefab through buttonPrefab5, so each prefab has a 1 in 6
	// chance here.
	if (roll == 1) 
	{
		Button newButton = Instantiate(buttonPrefab) as Button;
		// Passing false for worldPositionStays keeps the prefab's own local position, rotation and
		// scale relative to the slot instead of preserving its world placement.
		newButton.transform.SetParent (position1.transform, false);
		// A fresh coroutine is started instead of looping; this one returns right after, so one
		// waiting copy per slot remains and the next delay counts from this spawn.
		StartCoroutine (inst1 ());
	 }
	else if (roll == 2) 
	{
	Button newButton = Instantiate(buttonPrefab1) as Button;
	newButton.transform.SetParent (position1.transform, false);
	StartCoroutine (inst1 ());
	 }
	else if (roll == 3) 
	{
	Button newButton = Instantiate(buttonPrefab2) as Button;
	newButton.transform.SetParent (position1.transform, false);
	StartCoroutine (inst1 ());
	 }
	else if (roll == 4) 
	{
	Button newButton = Instantiate(buttonPrefab3) as Button;
	newButton.transform.SetParent (position1.transform, false);
	StartCoroutine (inst1 ());
	 }
	else if (roll == 5) 
	{
	Button newButton = Instantiate(buttonPrefab4) as Button;
	newButton.transform.SetParent (position1.transform, false);
	StartCoroutine (inst1 ());
	 }
	else if (roll == 6) 
	{
	Button newButton = Instantiate(buttonPrefab5) as Button;
	newButton.transform.SetParent (position1.transform, false);
	StartCoroutine (inst1 ());
	 }
	else 
	{
	Button newButton = Instantiate(buttonPrefab) as Button;
	newButton.transform.SetParent (position1.transform, false);
	StartCoroutine (inst1 ());
	 }
	}

	/// <summary>
	/// Slot 2 loop on a 2.3 second delay; roll 1 picks buttonPrefab2, 2 buttonPrefab1, 3
	/// buttonPrefab, 4 buttonPrefab5, 5 buttonPrefab3 and 6 buttonPrefab4.
	/// </summary>
	public IEnumerator inst2() {
	yield return new WaitForSeconds (2.3f);
	int roll = Random.Range (1, 7);
	if (roll == 1) 
	{
	Button newButton = Instantiate(buttonPrefab2) as Button;
	newButton.transform.SetParent (position2.transform, false);
	StartCoroutine (inst2());
	}
	else if (roll == 2) 
	{
	Button newButton = Instantiate(buttonPrefab1) as Button;
	newButton.transform.SetParent (position2.transform, false);
	StartCoroutine (inst2 ());
	}
	else if (roll == 3) 
	{
	Button newButton = Instantiate(buttonPrefab) as Button;
	newButton.transform.SetParent (position2.transform, false);
	StartCoroutine (inst2 ());
	}
	else if (roll == 4) 
	{
	Button newButton = Instantiate(buttonPrefab5) as Button;
	newButton.transform.SetParent (position2.transform, false);
	StartCoroutine (inst2 ());
	}
	else if (roll == 5) 
	{
	Button newButton = Instantiate(buttonPrefab3) as Button;
	newButton.transform.SetParent (position2.transform, false);
	StartCoroutine (inst2 ());
	}
	else if (roll == 6) 
	{
	Button newButton = Instantiate(buttonPrefab4) as Button;
	newButton.transform.SetParent (position2.transform, false);
	StartCoroutine (inst2 ());
	}
	else 
	{
	Button newButton = Instantiate(buttonPrefab1) as Button;
	newButton.transform.SetParent (position2.transform, false);
	StartCoroutine (inst2 ());
	}
	}

	/// <summary>
	/// Slot 3 loop on a 2.6 second delay; rolls 1 and 6 both pick buttonPrefab1, giving it a 2 in 6
	/// chance, while buttonPrefab3 is never spawned under position3.
	/// </summary>
	public IEnumerator inst3() {
	yield return new WaitForSeconds (2.6f);
	int roll = Random.Range (1, 7);
	if (roll == 1) 
	{
	Button newButton = Instantiate(buttonPrefab1) as Button;
	newButton.transform.SetParent (position3.transform, false);
	StartCoroutine (inst3());
	}
	else if (roll == 2) 
	{
	Button newButton = Instantiate(buttonPrefab2) as Button;
	newButton.transform.SetParent (position3.transform, false);
	StartCoroutine (inst3 ());
	}
	else if (roll == 3) 
	{
	Button newButton = Instantiate(buttonPrefab) as Button;
	newButton.transform.SetParent (position3.transform, false);
	StartCoroutine (inst3 ());
	}
	else if (roll == 4) 
	{
	Button newButton = Instantiate(buttonPrefab5) as Button;
	newButton.transform.SetParent (position3.transform, false);
	StartCoroutine (inst3 ());
	}
	else if (roll == 5) 
	{
	Button newButton = Instantiate(buttonPrefab4) as Button;
	newButton.transform.SetParent (position3.transform, false);
	StartCoroutine (inst3 ());
	}
	else if (roll == 6) 
	{
	Button newButton = Instantiate(buttonPrefab1) as Button;
	newButton.transform.SetParent (position3.transform, false);
	StartCoroutine (inst3 ());
	}
	else 
	{
	Button newButton = Instantiate(buttonPrefab2) as Button;
	newButton.transform.SetParent (position3.transform, false);
	StartCoroutine (inst3 ());
	}
	}

	/// <summary>
	/// Slot 4 loop on a 2.2 second delay, using the same in-order roll mapping as inst1.
	/// </summary>
	public IEnumerator inst4() 
	{
	yield return new WaitForSeconds (2.2f);
	int roll = Random.Range (1, 7);
	if (roll == 1) 
	{
	Button newButton = Instantiate(buttonPrefab) as Button;
	newButton.transform.SetParent (position4.transform, false);
	StartCoroutine (inst4());
	}
	else if (roll == 2) 
	{
	Button newButton = Instantiate(buttonPrefab1) as Button;
	newButton.transform.SetParent (position4.transform, false);
	StartCoroutine (inst4 ());
	}
	else if (roll == 3) 
	{
	Button newButton = Instantiate(buttonPrefab2) as Button;
	newButton.transform.SetParent (position4.transform, false);
	StartCoroutine (inst4 ());
	}
	else if (roll == 4) 
	{
	Button newButton = Instantiate(buttonPrefab3) as Button;
	newButton.transform.SetParent (position4.transform, false);
	StartCoroutine (inst4 ());
	}
	else if (roll == 5) 
	{
	Button newButton = Instantiate(buttonPrefab4) as Button;
	newButton.transform.SetParent (position4.transform, false);
	StartCoroutine (inst4 ());
	}
	else if (roll == 6) 
	{
	Button newButton = Instantiate(buttonPrefab5) as Button;
	newButton.transform.SetParent (position4.transform, false);
	StartCoroutine (inst4 ());
	}
	else 
	{
	Button newButton = Instantiate(buttonPrefab5) as Button;
	newButton.transform.SetParent (position4.transform, false);
	StartCoroutine (inst4 ());
	}
	}

	/// <summary>
	/// Slot 5 loop on a 2.5 second delay, also using the in-order roll mapping.
	/// </summary>
	public IEnumerator inst5() {
	yield return new WaitForSeconds (2.5f);
	int roll = Random.Range (1, 7);
	if (roll == 1) 
	{
	Button newButton = Instantiate(buttonPrefab) as Button;
	newButton.transform.SetParent (position5.transform, false);
	StartCoroutine (inst5());
	}
	else if (roll == 2) 
	{
	Button newButton = Instantiate(buttonPrefab1) as Button;
	newButton.transform.SetParent (position5.transform, false);
	StartCoroutine (inst5 ());
	}
	else if (roll == 3) 
	{
	Button newButton = Instantiate(buttonPrefab2) as Button;
	newButton.transform.SetParent (position5.transform, false);
	StartCoroutine (inst5 ());
	}
	else if (roll == 4) 
	{
	Button newButton = Instantiate(buttonPrefab3) as Button;
	newButton.transform.SetParent (position5.transform, false);
	StartCoroutine (inst5 ());
	}
	else if (roll == 5) 
	{
	Button newButton = Instantiate(buttonPrefab4) as Button;
	newButton.transform.SetParent (position5.transform, false);
	StartCoroutine (inst5 ());
	}
	else if (roll == 6) 
	{
	Button newButton = Instantiate(buttonPrefab5) as Button;
	newButton.transform.SetParent (position5.transform, false);
	StartCoroutine (inst5 ());
	}
	else 
	{
	Button newButton = Instantiate(buttonPrefab4) as Button;
	newButton.transform.SetParent (position5.transform, false);
	StartCoroutine (inst5 ());
	}
	}

	/// <summary>
	/// Slot 6 loop on the longest delay, 3 seconds; rolls 1 to 3 are in order, while rolls 4, 5 and
	/// 6 pick buttonPrefab4, buttonPrefab5 and buttonPrefab3.
	/// </summary>
	public IEnumerator inst6() {
	yield return new WaitForSeconds (3f);
	int roll = Random.Range (1, 7);
	if (roll == 1) 
	{
	Button newButton = Instantiate(buttonPrefab) as Button;
	newButton.transform.SetParent (position6.transform, false);
	StartCoroutine (inst6());
	}
	else if (roll == 2) 
	{
	Button newButton = Instantiate(buttonPrefab1) as Button;
	newButton.transform.SetParent (position6.transform, false);
	StartCoroutine (inst6 ());
	}
	else if (roll == 3) 
	{
	Button newButton = Instantiate(buttonPrefab2) as Button;
	newButton.transform.SetParent (position6.transform, false);
	StartCoroutine (inst6 ());
	}
	else if (roll == 4) 
	{
	Button newButton = Instantiate(buttonPrefab4) as Button;
	newButton.transform.SetParent (position6.transform, false);
	StartCoroutine (inst6 ());
	}
	else if (roll == 5) 
	{
	Button newButton = Instantiate(buttonPrefab5) as Button;
	newButton.transform.SetParent (position6.transform, false);
	StartCoroutine (inst6 ());
	}
	else if (roll == 6) 
	{
	Button newButton = Instantiate(buttonPrefab3) as Button;
	newButton.transform.SetParent (position6.transform, false);
	StartCoroutine (inst6 ());
	}
	else 
	{
	Button newButton = Instantiate(buttonPrefab3) as Button;
	newButton.transform.SetParent (position6.transform, false);
	StartCoroutine (inst6 ());
	}
	}
}
