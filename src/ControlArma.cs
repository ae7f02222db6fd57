/*
 * Destroys enemies touching this trigger while the linked ControlAnimacion's atacar flag is set,
 * leaving an enemigoMuerto copy in their place; sonidoArma plays this object's AudioSource.
 */
using UnityEngine;

public class ControlArma : MonoBehaviour
{
   public ControlAnimacion ControlAnimacionScript;
   public Transform enemigoMuerto;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnTriggerStay2D (Collider2D cInfo){
        if (cInfo.gameObject.tag=="Enemigo"){
        Debug.Log("Destruir enemigos");
        // The check repeats while the overlap lasts, so an enemy already inside dies as soon as
        // atacar turns true.
        if(ControlAnimacionScript.atacar){
           Transform carne = Instantiate(enemigoMuerto, new Vector3(
                cInfo.gameObject.transform.position.x,
                cInfo.gameObject.transform.position.y,
                cInfo.gameObject.transform.position.z),
                enemigoMuerto.rotation);
            carne.transform.position = cInfo.gameObject.transform.position;
            Debug.Log("poner carne ");
            Destroy (cInfo.gameObject);

        }
   }
}
    public void sonidoArma(){
        GetComponent<AudioSource>().Play();
    }
}
