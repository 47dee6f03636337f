/*
 * Any trigger contact shows GM_UI and hides mText; Escape later hides GM_UI again, but mText stays
 * hidden.
 */
using UnityEngine;

public class TreeCTR : MonoBehaviour
{
    public GameObject GM_UI;
    public GameObject mText;
    void OnTriggerEnter2D(Collider2D collision)
    {
        GM_UI.SetActive(true);
        mText.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        if(GM_UI != null && Input.GetKeyDown(KeyCode.Escape)){
            GM_UI.SetActive(false);
        }
    }
}
