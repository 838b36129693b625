/*
 * Polls the playback time of the AudioSource on the object named Music each frame and loads
 * PippelScene once it passes 140 seconds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class EigthMainCam : MonoBehaviour {
    GameObject go;
    AudioSource audio;
    float timer = 0.0f;
    void Start() {

        go = GameObject.Find("Music");
        audio =  go.GetComponent<AudioSource>();
        
    }

    // Update is called once per frame
    void Update() {
        if(audio.time > 140  ) {
               SceneManager.LoadScene("PippelScene");
        }

    }
}
