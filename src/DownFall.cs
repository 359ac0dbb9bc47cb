using UnityEngine;

/// <summary>
/// Platform that stays put until the player lands on it, then starts falling under gravity.
/// </summary>
public class DownFall : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void OnCollisionEnter(Collision collision)
    {
        if(collision.gameObject.tag == "Player")
        {
           GetComponent<Rigidbody>().useGravity = true;
        }
            
            
    }
}
