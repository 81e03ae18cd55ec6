/*
 * Makes kendani chase the player with a NavMeshAgent while the player stays in this trigger. A
 * countdown runs while kendani is within 3 units of the player. When time drops below zero, the
 * loss panel replaces the main panel, and five seconds later audio is muted and timeScale set to
 * zero. died clears ind and aa, which stops the chase and the countdown.
 */
using UnityEngine;
using System.Collections;

public class NavMeshTrig : MonoBehaviour {
	public GameObject kendani;
	public GameObject player;
	public int ind;
	private bool attacking;
	public float time = 9;
	public bool aa = true;
		
	private UnityEngine.AI.NavMeshAgent agent;
	private Animator anim;

	private AudioSource source;
	
	public GameObject Losspanel;
	public GameObject MainPanel;

	public GameObject slider;

	void Start () {

		agent = kendani.GetComponent<UnityEngine.AI.NavMeshAgent>();
		anim = kendani.GetComponent<Animator>(); 

		source = GetComponent<AudioSource>();
		source.enabled = false;
	
	}

	
	void OnTriggerStay(Collider col)
	{
		if (col.tag == "Player") {
			kendani.GetComponent<Animator>().SetBool("run",true);
			ind=1;
			source.enabled = true;		
		}


	}
	
	void OnTriggerExit(Collider col)
	{
		if (col.tag == "Player") {
			ind=0;
			// The run animation continues for three seconds after the player leaves.
			StartCoroutine(StopRunning());
			source.enabled = false;		
		}
	}
	IEnumerator StopRunning()
	{
		yield return new WaitForSeconds(3);
		kendani.GetComponent<Animator>().SetBool("run", false);
	}

	IEnumerator MuteAndFreeze()
	{
		yield return new WaitForSeconds(5);
		AudioListener.volume = 0;
		Time.timeScale = 0;

	}

	void Update () {
			
		if (ind == 1) {
			agent.SetDestination(player.transform.position);
		
		}
		if (Vector3.Distance (player.transform.position, kendani.transform.position) < 3) {
			anim.SetBool ("harcakum", true);
			attacking = true;
			slider.SetActive(true);
		}

		if (Vector3.Distance (player.transform.position, kendani.transform.position) > 3) {
			anim.SetBool ("harcakum", false);
			// Leaving the 3-unit range resets the countdown to 9, so only 9 seconds spent
			// continuously in range lead to the loss.
			time = 9;
		}
		if (attacking == true && Vector3.Distance (player.transform.position, kendani.transform.position) > 3) {
			slider.SetActive(false);
			attacking = false;
		}
		// aa gates only the countdown; the attack animation and slider still react to distance.
		if (attacking == true && aa == true) {
			time -= Time.deltaTime;
		}
		if (time <0.0f) {
			Losspanel.SetActive(true);
			slider.SetActive(false);
			MainPanel.SetActive(false);
			StartCoroutine(MuteAndFreeze());
		}




		
	}
}
