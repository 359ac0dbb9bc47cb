/*
 * Handles in-level panel buttons: quit, reload the current scene, load a named level, return to
 * scene 0, and toggle the resume panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class UIManagment : MonoBehaviour
{
    public string nextlevet;
    public float x, y, z;
    public GameObject resumegamepanel;
    public GameObject resumebutton;
    public void Exit()
    {
        Application.Quit();
    }
    
    public void restart()
    {
        // Reloading by the active scene's name restarts the level from its initial state.
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        Cursor.lockState = CursorLockMode.Locked;

    }
    public void Nextlevel()
    {
        SceneManager.LoadScene(nextlevet);
        Cursor.lockState = CursorLockMode.Locked;
    }
    /// <summary>
    /// Unlike the other loads, this leaves the cursor lock unchanged.
    /// </summary>
    public void mainmanu()
    {
        SceneManager.LoadScene(0);
    }
    /// <summary>
    /// resumepanel and resume are inverse pairs: exactly one of the panel and the button is shown.
    /// </summary>
    public void resumepanel()
    {
        resumegamepanel.SetActive(true);
        resumebutton.SetActive(false);
    }
    public void resume()
    {
        resumegamepanel.SetActive(false);
        resumebutton.SetActive(true);
    }
}
