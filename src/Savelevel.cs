/*
 * Serves as the main menu: it continues from the scene name saved on finishing a level, starts the
 * inspector-set first level, or quits.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Savelevel : MonoBehaviour
{
    [SerializeField]
    private string newgamelevel;

    public void Loadbotton()
    {
        // Without a saved scene the button stays on the menu.
        if (PlayerPrefs.HasKey("LevelsSaved"))
        {
            // The stored value is a scene name, loaded by name.
            SceneManager.LoadScene(PlayerPrefs.GetString("LevelsSaved"));
            Cursor.lockState = CursorLockMode.Locked;
        }
    }
    public void newgamebotton()
    {
        SceneManager.LoadScene(newgamelevel);
        Cursor.lockState = CursorLockMode.Locked;
    }
    public void Quite()
    {
        Application.Quit();
    }
}
