/*
 * Shows a start button while the player is inside this trigger. walk() sets the Animator's Walk
 * flag, moves the player to a fixed spot and rotation, and swaps in a stop button. stop() clears
 * the flag and hides that button.
 */
using UnityEngine;

public class FitnessWalk : MonoBehaviour {
	public GameObject button1;
	public GameObject button2;
	public GameObject player;
	
	void OnTriggerEnter(Collider col)
	{
		if (col.tag == "Player") {
						button1.SetActive (true);
				}
	}
	void OnTriggerExit(Collider col)
	{
		// Reacts to any collider leaving, whatever its tag.
		button1.SetActive(false);
	}

	void Start () {
		button1.SetActive (false);
		button2.SetActive (false);
	
	}
	

	void Update () {
	
	}
	
	public void walk () {
		player.GetComponent<Animator> ().SetBool ("Walk", true);
		player.transform.position = new Vector3( -5.383f, 0.2616f, 35f);
		player.transform.rotation = Quaternion.Euler(0.0f, -180.0f, 0.0f);
		button2.SetActive (true);
		button1.SetActive (false);
	}
	public void stop(){
		player.GetComponent<Animator> ().SetBool ("Walk", false);
		button2.SetActive (false);
	}
}
