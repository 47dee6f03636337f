/*
 * Any trigger contact plays the eat sound, destroys this object and adds one to GameManager's
 * first counter.
 */
using UnityEngine;

public class CoinObject : MonoBehaviour
{
    public AudioSource Eat;
    void OnTriggerEnter2D(Collider2D collision)
    {
        Eat.Play();
        Destroy(gameObject);
        GameManager.Score();
        
    }
}
