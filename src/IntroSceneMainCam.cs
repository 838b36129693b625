/*
 * Reads the playback time of the AudioSource on the object named Music each frame and loads
 * SecondScene once the track passes 14 seconds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class IntroSceneMainCam : MonoBehaviour {
    GameObject go;
    AudioSource audio;
    float timer = 0.0f;
    void Start() {

        go = GameObject.Find("Music");
        audio =  go.GetComponent<AudioSource>();
        
    }

    // Update is called once per frame
    void Update() {
        if(audio.time > 14  ) {
               SceneManager.LoadScene("SecondScene");
        }

    }
}
