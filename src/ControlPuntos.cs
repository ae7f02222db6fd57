using UnityEngine.UI;
using UnityEngine;

public class ControlPuntos : MonoBehaviour
{
   public Text puntos;
   private int puntaje=0;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
     void OnCollisionEnter2D(Collision2D cInfo){
         if (cInfo.gameObject.tag=="comida"){
             Destroy(cInfo.gameObject);
             puntaje=puntaje+10;
             // Score goes up 10 per "comida" item, so three items show "30".
             puntos.text=puntaje.ToString();
         }
            
    }
}
