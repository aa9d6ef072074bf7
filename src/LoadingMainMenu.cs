using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadingMainMenu : MonoBehaviour
{


    // Start is called before the first frame update
    void Start()
    {
        // Calls LoadMainMenu by name after five seconds, so renaming it breaks this.
        Invoke("LoadMainMenu", 5);
    }
    void LoadMainMenu()
    {

        SceneManager.LoadScene("MainMenu");
    }

}
