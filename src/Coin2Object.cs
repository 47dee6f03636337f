/*
 * Any trigger contact plays the eat sound, destroys this object and adds one to GameManager's
 * second counter.
 */
using UnityEngine;

public class Coin2Object : MonoBehaviour
{
    public AudioSource Eat;
    void OnTriggerEnter2D(Collider2D collision)
    {
        Eat.Play();
        Destroy(gameObject);
        GameManager.Score2();
        
    }
}
