using UnityEngine;

public class DestroyObject : MonoBehaviour {

	public GameObject myRoot;
	public int ind;
	private GameObject ob;
	public GameObject pos;
	
	public bool human;
	public bool vehicle;


	public float clearDistance=200.0f;

	// Use this for initialization
	void Start () {
		// The spawned copy is what moves in the world; myRoot acts as a saved snapshot of its last
		// position.
		ob = Instantiate(myRoot,transform.position,transform.rotation) as GameObject;
	
		
	}
	
	// Update is called once per frame
	void Update () {
	
		if (ind == 0) {

				pos.transform.position = new Vector3(ob.transform.transform.position.x,ob.transform.transform.position.y,ob.transform.transform.position.z);

		}

		// Without a player, distance checks are skipped but pos still tracks the copy.
		if (AIContoller.manager.player == false) {

				return;

		}
		
		// State ind 0 means a live copy exists; going beyond clearDistance stores its pose, raised
		// by 1 on y, and despawns it.
		if(Vector3.Distance(pos.transform.position,AIContoller.manager.player.transform.position)>clearDistance&&ind==0){
			Debug.Log(ob.transform.position);
			myRoot.transform.position=new Vector3(ob.transform.position.x,ob.transform.position.y+1,ob.transform.position.z);
			myRoot.transform.rotation=ob.transform.rotation;
			ind=1;
			Destroy(ob);
			if(human)
				AIContoller.manager.currentHumans--;
			if(vehicle)
				AIContoller.manager.currentVehicles--;

		}
		
		// State ind 1 means despawned; coming back within range respawns from the stored pose and
		// restores the manager counts.
		if (Vector3.Distance(pos.transform.position,AIContoller.manager.player.transform.position)<clearDistance&&ind==1) {
						ob =Instantiate(myRoot,myRoot.transform.position,myRoot.transform.rotation) as GameObject;
						ind=0;
						if(human)
							AIContoller.manager.currentHumans++;
						if(vehicle)
							AIContoller.manager.currentVehicles++;
		}
		
	}




}
