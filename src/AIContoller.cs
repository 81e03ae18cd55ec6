using UnityEngine;

/// <summary>
/// The one manager of the crowd and traffic: the player and the live counts that DestroyObject keeps.
/// </summary>
public class AIContoller : MonoBehaviour {
	public static AIContoller manager;
	public GameObject player;
	public int currentHumans;
	public int currentVehicles;

	void Awake () {
		manager = this;
	}
}
