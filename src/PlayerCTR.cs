/*
 * Moves the player with the arrow keys and jumps with Space, then reacts to tagged contacts:
 * Ground resets the jump count and animation, Dead hides the player and shows deadUI, Goal hides
 * the player and plays GoalSound, and SavePoint sets the static flag GameManager reads in its next
 * Start.
 */
using UnityEngine;

public class PlayerCTR : MonoBehaviour
{
    Rigidbody2D rigid;
    Transform trans;
    Animator ani;
    int jumpCount=0;
    public float moveSpeed;
    public float jumpForce;

    public GameObject deadUI;
    public AudioSource GoalSound;


    // Start is called before the first frame update
    void Start()
    {
        rigid=GetComponent<Rigidbody2D>();
        trans=GetComponent<Transform>();
        ani=GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetKey(KeyCode.RightArrow)){
            // Translate moves the transform directly rather than through the rigidbody; scaling by
            // deltaTime makes moveSpeed a distance per second.
            trans.Translate(new Vector2(1*moveSpeed,0)*Time.deltaTime);
        }
        if(Input.GetKey(KeyCode.LeftArrow)){
            trans.Translate(new Vector2(-1*moveSpeed,0)*Time.deltaTime);
        }
        // jumpCount counts jumps since landing; values 0 and 1 pass, allowing a double jump.
        if(Input.GetKeyDown(KeyCode.Space)&&jumpCount<=1){
            gameObject.GetComponent<AudioSource>().Play();
            rigid.AddForce(new Vector2(0,1*jumpForce),ForceMode2D.Impulse);
            ani.SetBool("Jump",true);
            jumpCount++;
        }
    }
    void Dead(){
        gameObject.SetActive(false);
        deadUI.SetActive(true);
    }
    void OnCollisionEnter2D(Collision2D collision) {
        if(collision.gameObject.tag =="Ground"){
            jumpCount=0;
            ani.SetBool("Jump",false);
        }
        if(collision.gameObject.tag =="Dead"){
            Dead();
        }
    }
    void OnTriggerEnter2D(Collider2D collision) {
        if(collision.tag =="Goal"){
            gameObject.SetActive(false);
            GoalSound.Play();
        }
        if(collision.tag =="SavePoint"){
            // After the scene reloads, this flag makes GameManager place the player at its fixed
            // save position.
            GameManager.savePoint=true;
        }
    }
}
