using UnityEngine;

public class Rotateobject : MonoBehaviour
{
    [SerializeField]
    private Vector3 rotation;
    // Update is called once per frame
    void Update()
    {
        // Rotation is degrees per second, scaled by frame time.
        transform.Rotate(rotation * Time.deltaTime);
    }
}
