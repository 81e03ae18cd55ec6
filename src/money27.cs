/*
 * Collectible that, when the Player enters its trigger, plays obj's sound, sets slot 27 of
 * MoneySave.sum to 1, adds 10000 to pox and destroys itself after 0.1 s; Start removes it if the
 * slot is already 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class money27 : MonoBehaviour
{
    public Text Text;
    public GameObject obj;
    float speed = 13f;

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            obj.GetComponent<AudioSource>().Play();
            obj.GetComponent<MoneySave>().sum[27] = 1;
            obj.GetComponent<MoneySave>().pox = obj.GetComponent<MoneySave>().pox + 10000;
            Destroy(this.gameObject, 0.1f);

        }
    }

    void OnTriggerStay(Collider col)
    {
        if (col.tag == "Player")
        {
            // -Vector3.down points up, so the pickup rises along local up at 13 units per second,
            // about 0.22 per frame at 60 fps.
            this.transform.Translate(-Vector3.down * speed * Time.deltaTime);
        }
    }

    void Start()
    {

        if (obj.GetComponent<MoneySave>().sum[27] == 1)
        {
            Destroy(this.gameObject, 0.1f);
        }


    }
    void Update()
    {

    }
}
