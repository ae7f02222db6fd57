using UnityEngine;

public class ControlSalto : MonoBehaviour
{
    public ControlPersonaje controlPersonajeScript;
    int suelos; // los "suelo" que toca ahora

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// A ground flag that stays set while any "suelo" collider is still being touched.
    /// </summary>
    void OnCollisionEnter2D(Collision2D cInfo){
        if (cInfo.gameObject.tag=="suelo"){
            suelos++;
            controlPersonajeScript.ControlSalto(true);
        }
    }
    void OnCollisionExit2D(Collision2D cInfo){
        if (cInfo.gameObject.tag=="suelo"){
            controlPersonajeScript.ControlSalto(--suelos > 0);
        }
    }
}
