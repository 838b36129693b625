/*
 * Lets the player quit with Escape and, once the shared music passes 160 seconds, moves the object
 * named ESC to a fixed point.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PipMainCam : MonoBehaviour {
    GameObject go;
    AudioSource audio;
    float timer = 0.0f;
    GameObject  esc;
    void Start() {

        go = GameObject.Find("Music");
        audio =  go.GetComponent<AudioSource>();
        esc = GameObject.Find("ESC");
    }

    // Update is called once per frame
    void Update() {

        if(Input.GetKey("escape")) {
            Application.Quit();
        }

        if(audio.time > 160  ) {
            esc.transform.position = destPos;

        }

    }
    /// <summary>
    /// Target position for ESC, assigned again on every frame after 160 seconds.
    /// </summary>
    Vector3 destPos = new Vector3(0.0f,1.0f,0.0f);
}
