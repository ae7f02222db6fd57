using UnityEngine;

public class ControlGameOver : MonoBehaviour
{
    public GameObject gameover;
    // Start is called before the first frame update
    void Start()
    {
        // Hides the game-over panel at the start, so it only appears once lives run out.
        gameover.SetActive(false);
    }

    // Update is called once per frame
     void Update()
    {
    }
}
