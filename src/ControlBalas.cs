using UnityEngine;

public class ControlBalas : MonoBehaviour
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
    /// Destroys whatever touches this object with the tag "bala", so shots disappear on contact.
    /// </summary>
    void OnCollisionEnter2D(Collision2D cInfo) {
        Debug.Log(cInfo.gameObject.tag);
        if (cInfo.gameObject.tag == "bala") {
            Destroy(cInfo.gameObject);
        }
    }
}
