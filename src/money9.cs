/*
 * Collectible that, on Player contact, plays obj's sound, sets slot 9 of MoneySave.sum to 1, adds
 * one Stone and destroys itself after 0.1 s along with the linked ship object.
 */
using UnityEngine;
using UnityEngine.UI;

public class money9 : MonoBehaviour
{
    public GameObject obj;
    public GameObject ship;
    float speed = 13f;

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            obj.GetComponent<AudioSource>().Play();
            obj.GetComponent<MoneySave>().sum[9] = 1;
            obj.GetComponent<MoneySave>().Stone++;
            Destroy(this.gameObject, 0.1f);
            Destroy(this.ship);
        }
    }

    void Start()
    {
        // A 1 in slot 9 means this pickup was taken, so Start removes both it and ship.
        if (obj.GetComponent<MoneySave>().sum[9] == 1)
        {
            Destroy(this.gameObject, 0.1f);
            Destroy(this.ship);
        }

    }
    void Update()
    {

    }
}
