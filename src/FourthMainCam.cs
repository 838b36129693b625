/*
 * Reads the shared Music object's playback time every frame and loads FifthScene once it passes 60
 * seconds, so scene changes follow the track.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class FourthMainCam : MonoBehaviour {
    GameObject go;
    AudioSource audio;
    float timer = 0.0f;
    void Start() {

        go = GameObject.Find("Music");
        audio =  go.GetComponent<AudioSource>();
        
    }

    // Update is called once per frame
    void Update() {
        if(audio.time > 60  ) {
               SceneManager.LoadScene("FifthScene");
        }

    }
}
