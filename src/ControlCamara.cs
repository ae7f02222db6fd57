using UnityEngine;

public class ControlCamara : MonoBehaviour
{
    public Transform target; 
    public float followSpeed = 1f;

    
     // Update is called once per frame
    void Update()
    {
    // La cámara se acopla al personaje
        if (target != null) {
            // The -10 keeps the camera in front of the 2D scene on the z axis. At a speed of 1 and
            // 60 fps, the camera closes about 1/60 of the remaining gap each frame.
            transform.position = Vector3.Lerp(transform.position,
            target.position + new Vector3(0, 0, -10),
            Time.deltaTime * followSpeed);
        }
    }

   public void setTarget(Transform target){
     this.target = target;
   }
}
