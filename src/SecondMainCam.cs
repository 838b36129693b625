/*
 * Reads the shared Music object's playback time each frame and loads ThirdNoScene once it passes
 * 30 seconds, advancing the sequence in step with the track.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SecondMainCam : MonoBehaviour {
    GameObject go;
    AudioSource audio;
    float timer = 0.0f;
    void Start() {

        go = GameObject.Find("Music");
        audio =  go.GetComponent<AudioSource>();
        
    }

    // Update is called once per frame
    void Update() {
        if(audio.time > 30  ) {
               SceneManager.LoadScene("ThirdNoScene");
        }

    }
}
