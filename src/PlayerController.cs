/*
 * Drives a physics body with keyboard movement, a single jump and mouse look, and reacts to tagged
 * triggers by showing a win or game-over panel. BoxIsOnGround gates jumping: the jump clears it
 * and landing on a "Ground" collider sets it again. Finishing stores the scene name under
 * "LevelsSaved", which Savelevel.Loadbotton reads to resume.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayerController : MonoBehaviour
{
    public bool BoxIsOnGround = true;
    private float Xinput;
    private float Yinput;
    private float zinput;
    public float movespeed;
    public Rigidbody rb;
    /// <summary>
    /// With the default of -1, moving the mouse right turns the object right, because the yaw term
    /// is negated before it is subtracted.
    /// </summary>
    public float sensivity = -1f;
    float x;
    float y;
    Vector3 rotation;
    public GameObject Youwinpanel;
    public GameObject Gameoverpanel;
    public AudioSource gameoversound;
    public AudioSource gamestartsound;
    public AudioSource gamewinsound;
    public GameObject downfall;
    public GameObject resumebotton;
    void Start()
    {
        rb = GetComponent<Rigidbody>();
    }

   
    void Update()
    {
        if (Input.GetKey(KeyCode.T))
        {
            Cursor.lockState = CursorLockMode.None;
        }
        if (Input.GetKey(KeyCode.Y))
        {
            Cursor.lockState = CursorLockMode.Locked;
        }
        Xinput = Input.GetAxis("Horizontal");
        Yinput = Input.GetAxis("Vertical");
        // Only one jump is allowed until OnCollisionEnter sees a "Ground" collider and sets the
        // flag again.
        if(Input.GetButtonDown("Jump") && BoxIsOnGround == true)
        {
            rb.AddForce(new Vector3(0, 100, 0), ForceMode.Impulse);
            BoxIsOnGround = false;
        }
        // Translate works in local space, so forward input moves along the object's current
        // facing.
        transform.Translate(Xinput*movespeed,0f,Yinput*movespeed);


         x = Input.GetAxis("Mouse X");
         y = Input.GetAxis("Mouse Y");
        
        // Example with sensivity -1: Mouse X of 2 gives rotation.y of -2, so the yaw grows by 2;
        // Mouse Y of 1 lowers the x angle by 1.
        rotation = new Vector3(y, x * sensivity, 0);
        transform.eulerAngles = transform.eulerAngles - rotation;



    }
    private void OnCollisionEnter(Collision collision) 
    {
        if (collision.gameObject.tag == "Ground")
        {
            BoxIsOnGround = true;
        }
        }
    public void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "Finish")
        {
            resumebotton.SetActive(false);
            gamewinsound.Play();
            gamestartsound.Pause();
            Youwinpanel.SetActive(true);
            Youwinpanel.GetComponent<Animator>().Play("YouwinpanelAnimation");
            Cursor.lockState = CursorLockMode.None;
            // The object in downfall is switched off at the same moment the win panel appears.
            downfall.SetActive(false);
            string currentlevel = SceneManager.GetActiveScene().name;
            // Only the most recent finished scene name is kept, because each finish overwrites the
            // key.
            PlayerPrefs.SetString("LevelsSaved", currentlevel);
            Debug.Log(currentlevel);

        }
        
        // Game over does the same panel and cursor steps as a win but saves nothing.
        if(other.gameObject.tag == "DownLimit")
        {
            resumebotton.SetActive(false);
            gameoversound.Play();
            gamestartsound.Pause();
            Gameoverpanel.SetActive(true);
            Gameoverpanel.GetComponent<Animator>().Play("GameoverpanelAnimation");
            Cursor.lockState = CursorLockMode.None;
        }
      
    }
}
