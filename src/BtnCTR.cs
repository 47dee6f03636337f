using UnityEngine;
using UnityEngine.SceneManagement;

public class BtnCTR : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Loads the "Game" scene, which must be listed in the build settings.
    /// </summary>
    public void PlayBtn()
    {
        GameManager.savePoint=false;
        SceneManager.LoadScene("Game");
    }
}
