using UnityEngine;

public class Spherequad : MonoBehaviour {
    float rotation;
    
    void Start() {
        // A random starting phase keeps several spheres from bobbing in step.
        rotation = Random.Range(1.0f, 4.0f);

    }
    
    // Update is called once per frame
    void Update() {

        rotation += 1 * Time.deltaTime;

        // Position moves by the sine's value, so it oscillates diagonally with x and y always
        // equal.
        transform.position += new Vector3(Mathf.Sin(rotation) * 0.4f * Time.deltaTime,Mathf.Sin(rotation) * 0.4f * Time.deltaTime,0.0f);
        
    }
}
