/*
 * Keeps two collected counts in static fields, which outlive scene reloads, and shows their sum in
 * scoreText every frame. On Start it either zeroes both counts or, when the save point flag is
 * set, moves the player to a fixed position, keeps the first count and zeroes only the second.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
    public GameObject playerobject;
    Transform player;

    static int coinScore;
    public static int coinScore2;
    public static bool savePoint;

    public Text scoreText;
    public static int allCoin;

    
    
    // Start is called before the first frame update
    void Start()
    {
        player=playerobject.GetComponent<Transform>();
        if(savePoint ==true){
            player.position=new Vector3(-1.85f,74.48f,player.position.z);
            coinScore=coinScore;
            coinScore2=0;
        }else{
            coinScore=coinScore2=0;
        } 
    }

    // Update is called once per frame
    void Update()
    {
        // GoalUI reads allCoin when the goal is reached.
        allCoin=coinScore+coinScore2;
        scoreText.text="Cookie : "+ allCoin;
    }
    public static void Score(){
        coinScore++;
    }

    public static void Score2(){
        coinScore2++;
    }

    public void DeadBtn(){
        SceneManager.LoadScene("Game");
    }
}
