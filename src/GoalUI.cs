/*
 * When the player enters this trigger, activates one miniply object per point in allCoin, up to
 * five, and then shows the goal panel.
 */
using UnityEngine;

public class GoalUI : MonoBehaviour
{
    public GameObject miniply1;
    public GameObject miniply2;
    public GameObject miniply3;
    public GameObject miniply4;
    public GameObject miniply5;
    public GameObject goalUI;

    /// <summary>
    /// Colliders not tagged Player are ignored.
    /// </summary>
    void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.tag == "Player"){
            Goal();
        }
    }
    public void Goal(){
        // Each case turns on the first N objects, so allCoin 3 activates miniply1 to miniply3.
        // Values above five or below zero match no case, so no miniply object is shown, but goalUI
        // still appears.
        switch(GameManager.allCoin){
            case 1:
                miniply1.SetActive(true);
                break;

            case 2:
                miniply1.SetActive(true);
                miniply2.SetActive(true);
                break;

            case 3:
                miniply1.SetActive(true);
                miniply2.SetActive(true);
                miniply3.SetActive(true);
                break;

            case 4:
                miniply1.SetActive(true);
                miniply2.SetActive(true);
                miniply3.SetActive(true);
                miniply4.SetActive(true);
                break;

            case 5:
                miniply1.SetActive(true);
                miniply2.SetActive(true);
                miniply3.SetActive(true);
                miniply4.SetActive(true);
                miniply5.SetActive(true);
                break;

            case 0:
                break;
        }
        goalUI.SetActive(true);
    }
}
