/*
 * When a Player-tagged collider enters, plays obj's sound, sets MoneySave.sum[2] to 1, adds one to
 * Wood and destroys both this object and ship. Start repeats that removal when sum[2] is already
 * 1.
 */
using UnityEngine;


public class money2 : MonoBehaviour {
public GameObject obj;
public GameObject ship;
	
	float speed = 13f;

	void OnTriggerEnter(Collider other)
	{
        if (other.tag == "Player")
        {
            obj.GetComponent<AudioSource>().Play();
            obj.GetComponent<MoneySave>().sum[2] = 1;
            obj.GetComponent<MoneySave>().Wood++;
            Destroy(gameObject, 0.1f);
            Destroy(ship);
        }
	}
    void Start()
    {
        if (obj.GetComponent<MoneySave>().sum[2] == 1)
        {
            Destroy(gameObject, 0.1f);
        Destroy(ship);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
