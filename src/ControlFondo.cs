using UnityEngine;

public class ControlFondo : MonoBehaviour
{
   public float velocidad=1f;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
     // The material needs wrap-mode repeat so the offset scrolls without a visible edge.
     GetComponent<Renderer>().material.mainTextureOffset = new Vector2(Time.time * velocidad, 0f);
    }
}
