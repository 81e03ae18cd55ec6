/*
 * Handles an animal's death. On Start, it destroys each animal object whose matching flag on the
 * player's Udar is already 1, so saved kills stay removed after a reload. When a collider tagged
 * Udar enters while har is true, it fires the died trigger, stops cub's chase and countdown, hides
 * the slider, sets the flag named by this object's tag, and deactivates cub.
 */
using UnityEngine;

public class died : MonoBehaviour {
	public GameObject player;
	public GameObject cub;
	public GameObject Boar;
	public GameObject Boar2;
	public GameObject Bear;
	public GameObject Bear2;
	public GameObject Wolf;
	public GameObject Wolf2;
	public GameObject Stag;
	public GameObject Stag2;
	public GameObject slider;

	void Start () {

	
		if (player.GetComponent<Udar>().boar == 1) {
				Destroy(Boar);}

		if (player.GetComponent<Udar>().boar2 == 1) {
			Destroy(Boar2);}

		if (player.GetComponent<Udar>().bear == 1) {
			Destroy(Bear);}

		if (player.GetComponent<Udar>().bear2 == 1) {
			Destroy(Bear2);}

		if (player.GetComponent<Udar>().wolf == 1) {
			Destroy(Wolf);}

		if (player.GetComponent<Udar>().wolf2 == 1) {
			Destroy(Wolf2);}
		if (player.GetComponent<Udar>().stag == 1) {
			Destroy(Stag);}
		if (player.GetComponent<Udar>().stag2 == 1) {
			Destroy(Stag2);}


	}
	

	void Update () {
	
	}
	

	void OnTriggerEnter(Collider col)
	{
		if (col.tag == "Udar" && player.GetComponent<Udar>().har == true) {

			GetComponent<Animator>().SetTrigger("died");
			cub.GetComponent<NavMeshTrig>().ind=0;
			cub.GetComponent<NavMeshTrig>().aa = false;
			slider.SetActive(false);

				// The tag must exactly match one of the eight lowercase names; any other tag still
				// plays the death but records nothing.
				if (tag == "bear") {
					player.GetComponent<Udar>().bear = 1;
				}

				if (tag == "bear2") {
					player.GetComponent<Udar>().bear2 = 1;
				}
				if (tag == "boar") {
					player.GetComponent<Udar>().boar = 1;
				}

				if (tag == "boar2") {
					player.GetComponent<Udar>().boar2 = 1;
				}

				if (tag == "wolf") {
					player.GetComponent<Udar>().wolf = 1;
				}

				if (tag == "wolf2") {
					player.GetComponent<Udar>().wolf2 = 1;
				}
			if (tag == "stag") {
				player.GetComponent<Udar>().stag = 1;
			}
			
		
			if (tag == "stag2") {
				player.GetComponent<Udar>().stag2 = 1;
			
			}



		// Turning cub off also stops its NavMeshTrig updates.
		cub.SetActive (false);


		}

	}

}
