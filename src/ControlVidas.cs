using UnityEngine;
using UnityEngine.SceneManagement;

//Control del la Vida 
public class ControlVidas : MonoBehaviour
{

    public GameObject[] vidas;
    public GameObject gameover;
    public int contVidas = 4;
    

    // Start is called before the first frame update
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void QuitarVida()
    {
        // Starting from 4: hits 1, 2 and 3 hide icons 2, 1 and 0, and the third hit shows game
        // over. Later hits hide nothing.
        contVidas--;

        if (contVidas == 3)
        {
            vidas[2].SetActive(false);
        }
        if (contVidas == 2)
        {
            vidas[1].SetActive(false);
        }
        if (contVidas == 1)
        {
            vidas[0].SetActive(false);
            gameover.SetActive(true);
        }
    }
    
    public void ReiniciarJuego()
    {
        // Needs a scene named "Juego" in the build settings.
        SceneManager.LoadScene("Juego"); 
    }
}
