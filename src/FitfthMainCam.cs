/*
 * After ten seconds in the scene, moves the camera along a widening looping path, and loads
 * SixScene once the shared music passes 100 seconds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class FitfthMainCam : MonoBehaviour {
    GameObject go;
    AudioSource audio;
    float timer = 0.0f;
    void Start() {

        go = GameObject.Find("Music");
        audio =  go.GetComponent<AudioSource>();
        
    }

    // Update is called once per frame
    void Update() {
        timer += Time.deltaTime;
        if(timer > 10) {
             
            xAngle += 1 * Time.deltaTime;
            yAngle += 0.7f * Time.deltaTime;
            // The swing grows with elapsed time: at timer 20, d is 18, so x and y each range from
            // 0 to 36 around 18.
            float d = timer * 0.9f;
            float x = d + d * Mathf.Sin(xAngle);
            float y = d + d * Mathf.Cos(yAngle);
            transform.position = new Vector3(x,y,z);
        }

        if(audio.time > 100  ) {
               SceneManager.LoadScene("SixScene");
        }
    }
    float z = -6.0f;
    float  xAngle,yAngle;
}
