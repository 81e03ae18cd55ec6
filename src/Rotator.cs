/*
 * Spins the object at 15, 30 and 45 degrees per second on x, y and z.
 */
using UnityEngine;

public class Rotator : MonoBehaviour {
	
	void Update () {
		transform.Rotate(new Vector3(15,30,45) * Time.deltaTime);
	}
}
