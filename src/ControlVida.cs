using UnityEngine;
using UnityEngine.UI;

public class ControlVida : MonoBehaviour
{   
    /// <summary>
    /// Only holds a reference; this class has no other logic.
    /// </summary>
    public ControlVidas controlvida;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
     

}
