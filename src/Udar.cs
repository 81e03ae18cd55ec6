/*
 * Holds the player's strike state and eight per-animal kill flags that persist in PlayerPrefs.
 * Awake loads the flags, with missing keys reading as 0. Update writes and saves them every frame.
 * udar() fires the strike animation and keeps har true for one second. died checks har before
 * accepting a hit.
 */
using UnityEngine;
using System.Collections;

public class Udar : MonoBehaviour {
private Animator anim;
	public bool har;
	public int boar;
	public int boar2;
	public int bear;
	public int bear2;
	public int wolf;
	public int wolf2;
	public int stag;
	public int stag2;
	void Awake () {
		anim = GetComponent<Animator> ();

		// These are loaded in Awake so they are set before died reads them in its Start.
		boar = PlayerPrefs.GetInt ("boar");
		boar2 = PlayerPrefs.GetInt ("boar2");
		bear = PlayerPrefs.GetInt ("bear");
		bear2 = PlayerPrefs.GetInt ("bear2");
		wolf = PlayerPrefs.GetInt ("wolf");
		wolf2 = PlayerPrefs.GetInt ("wolf2");
		stag = PlayerPrefs.GetInt ("stag");
		stag2 = PlayerPrefs.GetInt ("stag2");

	
	}
	

	void Update () {

		PlayerPrefs.SetInt ("boar", boar);
		PlayerPrefs.SetInt ("boar2", boar2);
		PlayerPrefs.SetInt ("bear", bear);
		PlayerPrefs.SetInt ("bear2", bear2);
		PlayerPrefs.SetInt ("wolf", wolf);
		PlayerPrefs.SetInt ("wolf2", wolf2);
		PlayerPrefs.SetInt ("stag", stag);
		PlayerPrefs.SetInt ("stag2", stag2);

		PlayerPrefs.Save ();

	}

	public void udar () {
		har = true;

		anim.SetTrigger ("udar");

		StartCoroutine (harvac ());
	}
	IEnumerator harvac(){
		yield return new WaitForSeconds (1);

		har=false;
	}
}
