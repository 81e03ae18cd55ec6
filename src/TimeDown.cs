/*
 * Counts a timer down from 10 seconds and draws it on screen. panel3 appears once one second or
 * less remains. At zero, a Unity Ads ad is shown if one is ready, and then the current scene
 * reloads.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class TimeDown : MonoBehaviour {

	public Font Font;
	public float timer = 10.0f;
	public GameObject panel3;
	private AudioSource source;
	void Start()
	{
		source = GetComponent<AudioSource>();
		panel3.SetActive (false);
		source.Stop ();
			
	}
	
	void Update () 
	{

		// This is true only on the first frame at the default value of 10, because the timer is
		// decremented immediately afterwards.
		if (timer >= 10.0f) {
			source.Play();
		}
		timer -= Time.deltaTime;
		if (timer <= 1.0f) {
			panel3.SetActive(true);		
		}
		
		if (timer <= 0f) {
			timer = 0;
			if (Advertisement.IsReady ()) 
			{
				Advertisement.Show();
			}
			Application.LoadLevel (Application.loadedLevel);
		}
	}
	void OnGUI()
	{
		GUI.color = Color.green;
		GUI.skin.font = Font;
		GUI.skin.box.fontSize = 90;
		GUI.Box (new Rect (230,10,270,120), ""+timer.ToString ("0"));
			if (timer < 10.0f) {
			GUI.color = Color.red;}
			GUI.skin.font = Font;
			GUI.skin.box.fontSize = 90;
			GUI.Box (new Rect (230,10,270,120), ""+timer.ToString ("0"));
	}


}
