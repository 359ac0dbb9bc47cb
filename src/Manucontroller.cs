/*
 * Holds a set of level-select handlers that each load one scene by build index and lock the
 * cursor. Each method differs only in its index, from 1 to 10.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Manucontroller : MonoBehaviour
{
    /// <summary>
    /// Example: this loads build index 1. The scene load and the cursor lock both run in the same
    /// call, and the lock is set here, not by the loaded scene.
    /// </summary>
    public void loadlevel1()
    {
        SceneManager.LoadScene(1);
        Cursor.lockState = CursorLockMode.Locked;
    }
    public void loadlevel2()
    {
        SceneManager.LoadScene(2); 
        Cursor.lockState = CursorLockMode.Locked;
    }
    public void loadlevel3()
    {
        SceneManager.LoadScene(3); 
        Cursor.lockState = CursorLockMode.Locked;
    }
    public void loadlevel4()
    {
        SceneManager.LoadScene(4); 
        Cursor.lockState = CursorLockMode.Locked;
    }
    /// <summary>
    /// From here to loadlevel7 the cursor is locked before the load call rather than after it; both
    /// still run in the same call.
    /// </summary>
    public void loadlevel5()
    {
        Cursor.lockState = CursorLockMode.Locked;
        SceneManager.LoadScene(5);
    }
    public void loadlevel6()
    {
        Cursor.lockState = CursorLockMode.Locked;
        SceneManager.LoadScene(6);
    }
    public void loadlevel7()
    {
        Cursor.lockState = CursorLockMode.Locked;
        SceneManager.LoadScene(7);
    }
    public void loadlevel8()
    {
        SceneManager.LoadScene(8);
        Cursor.lockState = CursorLockMode.Locked;
    }
    public void loadlevel9()
    {
        SceneManager.LoadScene(9);
        Cursor.lockState = CursorLockMode.Locked;
    }
    public void loadlevel10()
    {
        SceneManager.LoadScene(10);
        Cursor.lockState = CursorLockMode.Locked;
    }
}
