/*
 * Plays the AudioSource on obj, sets MoneySave.sum[20] to 1 and adds 10000 to pox when a
 * Player-tagged collider enters the trigger, then destroys itself after 0.1 s. Start does the same
 * removal when sum[20] is already 1.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class money20 : MonoBehaviour
{
    public Text Text;
    public GameObject obj;

    float speed = 13f;

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
           obj.GetComponent<AudioSource>().Play();
           
           obj.GetComponent<MoneySave>().sum[20] = 1;

           obj.GetComponent<MoneySave>().pox += 10000; 

            Destroy(gameObject, 0.1f);
        }
    }
    private void OnTriggerStay(Collider col)
    {
         if (col.tag == "Player")
        {
        // -Vector3.down points up, so while the player stays inside, the object rises 13 units per
        // second, e.g. 0.26 units in a 0.02 s frame.
        transform.Translate(-Vector3.down * speed * Time.deltaTime);
        }
    }
    void Start()
    {
        if (obj.GetComponent<MoneySave>().sum[20] == 1)
        {
            Destroy(gameObject, 0.1f);
        }

    }

    // Update is called once per frame
    void Update()
    {

    }
}
