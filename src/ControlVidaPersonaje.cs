using UnityEngine;
using UnityEngine.UI;

//Control del la Vida 
public class ControlVidaPersonaje : MonoBehaviour
{
    
    public ControlVidas controlvida;
    
    // Start is called before the first frame update
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
    }
    /// <summary>
    /// Every new contact with an "Enemigo" costs one life and plays the hurt sound.
    /// </summary>
    void OnCollisionEnter2D(Collision2D cInfo){
        if (cInfo.gameObject.tag=="Enemigo"){
            controlvida.QuitarVida();
            GetComponent<AudioSource>().Play();
        }
    }
}
