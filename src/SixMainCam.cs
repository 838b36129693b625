/*
 * Reads the shared Music object's playback time every frame and loads SevenScene once it passes
 * 110 seconds, keeping the scene change tied to the track.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SixMainCam : MonoBehaviour {
    GameObject go;
    AudioSource audio;
    float timer = 0.0f;
    void Start() {

        go = GameObject.Find("Music");
        audio =  go.GetComponent<AudioSource>();
        
    }

    // Update is called once per frame
    void Update() {
        if(audio.time > 110  ) {
               SceneManager.LoadScene("SevenScene");
        }

    }
}
