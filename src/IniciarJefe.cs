using UnityEngine;
using UnityEngine.SceneManagement;

public class IniciarJefe : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnTriggerEnter2D (Collider2D cInfo)
    {
        if (cInfo.gameObject.tag == "Player")
        {
            // Needs a scene named "PeleaJefe" in the build settings.
            SceneManager.LoadScene("PeleaJefe");
        }
    }
}
