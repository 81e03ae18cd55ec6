/*
 * Collectible that, on Player contact, plays obj's sound, sets slot 29 of MoneySave.sum to 1, adds
 * one Gold and destroys itself after 0.1 s; Start removes it if that slot is already 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class money29 : MonoBehaviour
{
    public Text Text;
    public GameObject obj;
    float speed = 13f;

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            obj.GetComponent<AudioSource>().Play();
            obj.GetComponent<MoneySave>().sum[29] = 1;
            obj.GetComponent<MoneySave>().Gold++;
            Destroy(this.gameObject, 0.1f);

        }
    }

    void OnTriggerStay(Collider col)
    {
        if (col.tag == "Player")
        {
            // Negating down gives up, so at 30 fps the pickup climbs 13 × 0.033 ≈ 0.43 units each
            // frame.
            this.transform.Translate(-Vector3.down * speed * Time.deltaTime);
        }
    }

    void Start()
    {

        if (obj.GetComponent<MoneySave>().sum[29] == 1)
        {
            Destroy(this.gameObject, 0.1f);
        }


    }
    void Update()
    {

    }


}
