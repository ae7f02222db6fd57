using UnityEngine;
using UnityEngine.SceneManagement;



public class Inicio : MonoBehaviour
{
    

    public  GameObject inicio;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Meant to be wired to the start button; it only hides the start panel and loads nothing.
    /// </summary>
    public void iniciarJuego()
    {
        inicio.SetActive(false);
    }


}
