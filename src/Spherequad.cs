/*
 * Drifts the object diagonally back and forth, with a random starting phase so that several copies
 * move out of step.
 */
using UnityEngine;

public class Spherequad : MonoBehaviour {
    float phase;
    
    void Start() {
        phase = Random.Range(1.0f, 4.0f);

    }
    
    // Update is called once per frame
    void Update() {

        phase += 1 * Time.deltaTime;

        transform.position += new Vector3(Mathf.Sin(phase) * 0.4f * Time.deltaTime,Mathf.Sin(phase) * 0.4f * Time.deltaTime,0.0f);
        
    }
}
