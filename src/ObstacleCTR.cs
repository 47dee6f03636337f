using UnityEngine;

public class ObstacleCTR : MonoBehaviour
{
    public GameObject gasi;
    public GameObject cloud;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// The branch depends on this object's own tag, not on what entered, so anything entering the
    /// trigger sets off the trap.
    /// </summary>
    void OnTriggerEnter2D(Collider2D collider)
    {
        if(gameObject.tag=="Gasi"){
            gasi.SetActive(true);
        }else if(gameObject.tag=="CloudTrap"){
            cloud.SetActive(false);
        }
    }
}
