using UnityEngine;
using UnityEngine.SceneManagement;

public class Savelevel : MonoBehaviour
{
    [SerializeField]
    private string newgamelevel;

    public void Loadbotton()
    {
        Cursor.lockState = CursorLockMode.Locked;
        // Without a saved scene the button only locks the cursor and stays on the menu.
        if (PlayerPrefs.HasKey("LevelsSaved"))
        {
            SceneManager.LoadScene(PlayerPrefs.GetString("LevelsSaved"));
        }
    }
    public void newgamebotton()
    {
        // Loads by scene name, so the serialized string must match a scene in the build.
        SceneManager.LoadScene(newgamelevel);
        Cursor.lockState = CursorLockMode.Locked;
    }
    public void Quite()
    {
        Application.Quit();
    }
}
