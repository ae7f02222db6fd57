using UnityEngine;

// Este script maneja la animacion de ataque del conejo
public class ControlAnimacion : MonoBehaviour
{
    public bool atacar;
    public Animator anim;
    public ControlArma controlArmaScript;

    // Update is called once per frame
    void Update()
    {
        // Ataca mientras se mantiene la tecla espacio
        atacar = Input.GetKey(KeyCode.Space);
        anim.SetBool("atacar", atacar);
        if (Input.GetKeyDown(KeyCode.Space)){
            controlArmaScript.sonidoArma();
        }
    }
}
