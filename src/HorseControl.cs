/*
 * Shows the sit button only while a collider tagged Player is inside this trigger.
 */
using UnityEngine;

public class HorseControl : MonoBehaviour {
	public GameObject sit;
	 
	void Start () {
		sit.SetActive(false);
	}


	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player") {
			sit.SetActive(true);		
		}
	}

	void OnTriggerExit(Collider col)
	{
		if (col.gameObject.tag == "Player") {
			sit.SetActive(false);		
		}
	}
}
