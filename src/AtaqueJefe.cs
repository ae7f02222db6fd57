/*
 * Spawns a copy of the bala prefab at this object's position every two seconds from scene start,
 * using a coroutine that waits, spawns, then restarts itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AtaqueJefe : MonoBehaviour {
    public Transform bala;
    
    // Start is called before the first frame update
    void Start() {
        StartCoroutine (SecuenciaBala ());
    }

    // Update is called once per frame
    void Update() {
        
    }
    
    IEnumerator SecuenciaBala (){
        yield return new WaitForSeconds (2f);
        crearBala ();
        // Stopping every coroutine on this component before restarting keeps only one timer
        // running.
        StopAllCoroutines ();
        StartCoroutine (SecuenciaBala ());
    }
    
    public void crearBala (){
        Transform nuevaBala = Instantiate (bala, new Vector3(
            transform.position.x,
            transform.position.y,
            transform.position.z),
            bala.rotation);
        nuevaBala.transform.position = transform.position;
    }
}
