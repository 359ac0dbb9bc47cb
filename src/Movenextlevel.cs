using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Goal trigger that advances to the next build index and records the highest level reached.
/// </summary>
public class Movenextlevel : MonoBehaviour
{
    // Start is called before the first frame update
    public int nextsceneload;
    void Start()
    {
        // Example: in build index 3 this is 4; the last level points past the build list, so its
        // goal does nothing.
        nextsceneload = SceneManager.GetActiveScene().buildIndex + 1;
    }

   
       
       public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player" && nextsceneload < SceneManager.sceneCountInBuildSettings)
        {
            SceneManager.LoadScene(nextsceneload);

            // Only raises LevelAt, so replaying an earlier level never locks later ones.
            if (nextsceneload > PlayerPrefs.GetInt("LevelAt"))
            {
                PlayerPrefs.SetInt("LevelAt", nextsceneload);
            }


        }
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKey(KeyCode.I))
        {
            PlayerPrefs.DeleteAll();
        }
    }

 
        
    
}
