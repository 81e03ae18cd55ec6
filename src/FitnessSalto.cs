/*
 * Shows a button while the player is inside this trigger. Salto() raises the Animator's Salto
 * flag, and the Stop coroutine clears it again after three seconds.
 */
using UnityEngine;
using System.Collections;

public class FitnessSalto : MonoBehaviour {
	public GameObject button1;
	public GameObject player;
	void OnTriggerEnter(Collider col)
	{
		if (col.tag == "Player") {
						button1.SetActive (true);
				}
	}
	void OnTriggerExit(Collider col)
	{
		button1.SetActive(false);
	}

	void Start () {
		button1.SetActive (false);
	
	}
	

	void Update () {
	
	}
	
	public void Salto () {
		player.GetComponent<Animator> ().SetBool ("Salto", true);
		StartCoroutine(Stop());
	}
	IEnumerator Stop()
	{
		// Uses scaled time, so a zero timeScale holds the flag on.
		yield return new WaitForSeconds(3);
		player.GetComponent<Animator> ().SetBool ("Salto", false);
		
	}
}
