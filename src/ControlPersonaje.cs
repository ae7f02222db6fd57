using UnityEngine;

// Este script maneja el movimiento del personaje 
public class ControlPersonaje : MonoBehaviour
{
    public GameObject controlPersonaje;
    public float anguloDeGiro;
    public float velocidadMovimientoConejo;
    public float Valorsalto;
    bool salto;
    bool saltoPedido;
    public Animator anim;
    public SpriteRenderer spriteRenderer;
    public GameObject arma; 
    public float distanciaDeteccion=1.03f;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    void Update()
    {  
        // La tecla se suelta en un cuadro que puede no tener paso de física: se guarda para FixedUpdate
        if(Input.GetKeyUp(KeyCode.UpArrow)){
            saltoPedido=true;
        }

        // Esta línea dibuja el vector de detección del conejo, solo para fines de debug visualice los vectores en la interfaz de Unity
         Debug.DrawLine(transform.position, transform.position + -Vector3.up * distanciaDeteccion);
    }

    /// <summary>
    /// Tilts the body by up to anguloDeGiro degrees against the direction of movement.
    /// </summary>
    void FixedUpdate()
    {
        //Movimiento

        float zRotacion=0;
        transform.Translate(Vector3.right * Input.GetAxis("Horizontal") *velocidadMovimientoConejo* Time.deltaTime);
        zRotacion = Input.GetAxis("Horizontal") * -anguloDeGiro;
        controlPersonaje.transform.rotation = Quaternion.Euler(0, 0, zRotacion);

        
        //Animacion 
        
        float velocidadMovimiento =Mathf.Abs(Input.GetAxis("Horizontal") *velocidadMovimientoConejo);
        anim.SetFloat("velocidad",velocidadMovimiento);

        //Salto 
        if(saltoPedido && salto){
            controlPersonaje.GetComponent<Rigidbody2D>().AddForce(new Vector3(0,Valorsalto), ForceMode2D.Impulse);
            
            GetComponent<AudioSource>().Play();
            
        }
        saltoPedido=false;

        // para rotar y cambiar de direccion
        if (Input.GetAxis("Horizontal") > 0.1f)
        {
            spriteRenderer.flipX = false;
            // The offsets differ (+0.6 / -1.4), presumably so the weapon lines up with the
            // sprite's pivot on each facing side.
            arma.transform.position = new Vector3(controlPersonaje.transform.position.x+0.6f, arma.transform.position.y, arma.transform.position.z);
        }
        else if (Input.GetAxis("Horizontal") < -0.1f)
        {
            spriteRenderer.flipX = true;
            arma.transform.position = new Vector3(controlPersonaje.transform.position.x-1.4f, arma.transform.position.y, arma.transform.position.z);
        }
        
    }
    public void ControlSalto(bool salto){
        this.salto=salto;
    }
    
  
}
