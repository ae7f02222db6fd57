using UnityEngine;

public class ControlMuerte : MonoBehaviour
{
    public GameObject muerteCaida; 
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Acts as the fall zone: the player entering it shows the death panel.
    /// </summary>
    void OnTriggerEnter2D(Collider2D cInfo){
         if (cInfo.gameObject.tag=="Player"){
          Debug.Log("JugadorMurio");
           muerteCaida.SetActive(true);
        }
    }
}
