using UnityEngine;

public class ControlSalto : MonoBehaviour
{
    public ControlPersonaje controlPersonajeScript;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// A ground flag that leaving any single "suelo" collider clears, even if another "suelo" is
    /// still being touched.
    /// </summary>
    void OnCollisionEnter2D(Collision2D cInfo){
        if (cInfo.gameObject.tag=="suelo"){
            controlPersonajeScript.ControlSalto(true);
        }
    }
    void OnCollisionExit2D(Collision2D cInfo){
        if (cInfo.gameObject.tag=="suelo"){
            controlPersonajeScript.ControlSalto(false);
        }
    }
}
