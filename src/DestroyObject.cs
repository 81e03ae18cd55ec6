/*
 * Streams a copy of a prefab in and out by its distance to the player. Past clearDistance, the
 * copy's pose is stored in myRoot and the copy is destroyed. Back within range, a new copy is
 * instantiated at that stored pose. ind records the state: 0 means spawned and 1 means removed.
 * The human and vehicle flags keep the shared AIContoller.manager counters in step with each
 * change.
 */
using UnityEngine;

public class DestroyObject : MonoBehaviour {

	public GameObject myRoot;
	public int ind;
	private GameObject spawned;
	public GameObject pos;
	
	public bool human;
	public bool vehicle;


	public float clearDistance=200.0f;

	// Use this for initialization
	void Start () {
		spawned = Instantiate(myRoot,transform.position,transform.rotation);
	
		
	}
	
	// Update is called once per frame
	void Update () {
	
		if (ind == 0) {

				pos.transform.position = spawned.transform.position;

		}

		// Skips both distance checks while the manager has no live player object.
		if (AIContoller.manager.player == false) {

				return;

		}
		
		if(Vector3.Distance(pos.transform.position,AIContoller.manager.player.transform.position)>clearDistance&&ind==0){
			Debug.Log(spawned.transform.position);
			myRoot.transform.position=new Vector3(spawned.transform.position.x,spawned.transform.position.y+1,spawned.transform.position.z);
			myRoot.transform.rotation=spawned.transform.rotation;
			ind=1;
			Destroy(spawned);
			if(human)
				AIContoller.manager.currentHumans--;
			if(vehicle)
				AIContoller.manager.currentVehicles--;

		}
		
		if (Vector3.Distance(pos.transform.position,AIContoller.manager.player.transform.position)<clearDistance&&ind==1) {
						spawned =Instantiate(myRoot,myRoot.transform.position,myRoot.transform.rotation);
						ind=0;
						if(human)
							AIContoller.manager.currentHumans++;
						if(vehicle)
							AIContoller.manager.currentVehicles++;
		}
		
	}




}
