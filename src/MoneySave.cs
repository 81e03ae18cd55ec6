using UnityEngine;

/// <summary>
/// Collected flags per pickup slot and the resources; loaded in Awake and saved every frame, as Udar
/// does, so collected pickups stay gone after a level reload.
/// </summary>
public class MoneySave : MonoBehaviour {
	public int[] sum = new int[38];
	public int Wood;
	public int Stone;
	public int Gold;
	public int pox;

	void Awake () {
		for (int i = 0; i < sum.Length; i++) {
			sum [i] = PlayerPrefs.GetInt ("sum" + i);
		}
		Wood = PlayerPrefs.GetInt ("Wood");
		Stone = PlayerPrefs.GetInt ("Stone");
		Gold = PlayerPrefs.GetInt ("Gold");
		pox = PlayerPrefs.GetInt ("pox");
	}

	void Update () {
		for (int i = 0; i < sum.Length; i++) {
			PlayerPrefs.SetInt ("sum" + i, sum [i]);
		}
		PlayerPrefs.SetInt ("Wood", Wood);
		PlayerPrefs.SetInt ("Stone", Stone);
		PlayerPrefs.SetInt ("Gold", Gold);
		PlayerPrefs.SetInt ("pox", pox);

		PlayerPrefs.Save ();
	}
}
