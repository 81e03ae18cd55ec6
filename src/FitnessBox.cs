/*
 * Shows a start button while the player is inside this trigger. box() sets the Animator's Box
 * flag, places the player at a fixed spot facing 180 degrees, and swaps in a stop button. stop()
 * clears the flag and hides that button.
 */
using UnityEngine;

public class FitnessBox : MonoBehaviour {
	public GameObject button1;
	public GameObject button2;
	public GameObject player;
	
	void OnTriggerEnter(Collider col)
	{
		if (col.tag == "Player") {
			button1.SetActive(true);		
		}
	}
	void OnTriggerExit(Collider col)
	{
		// Any collider leaving hides the button, not only the player.
		button1.SetActive(false);
	}

	void Start () {
		button1.SetActive (false);
		button2.SetActive (false);
			
	}
	

	void Update () {
	
	}
	
	public void box () {
		player.GetComponent<Animator> ().SetBool ("Box", true);
		player.transform.position = new Vector3(-2.81f, 0.123f, 7.535f);
		player.transform.rotation = Quaternion.Euler(0.0f, 180.0f, 0.0f);
		button2.SetActive(true);
		button1.SetActive(false);
		
	}
	public void stop(){
		player.GetComponent<Animator> ().SetBool ("Box", false);
		button2.SetActive (false);
	}
}
