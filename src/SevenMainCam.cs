/*
 * Once the scene has run for one second, slides five named objects toward fixed destinations at a
 * shared constant speed, and loads EigthScene when the shared music passes 130 seconds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SevenMainCam : MonoBehaviour {
    GameObject go;
    AudioSource audio;
    float timer = 0.0f;
    GameObject music,
    skLove,
    swallow,
    xreg,
    code;
    void Start() {

        // Looks up the lowercase object named music, which is a separate object from the Music
        // audio source found below.
        music = GameObject.Find("music");
        skLove = GameObject.Find("skinlesslove");
        swallow = GameObject.Find("swallow");
        xreg = GameObject.Find("xreg");
        code = GameObject.Find("code");

        go = GameObject.Find("Music");
        audio =  go.GetComponent<AudioSource>();
        
    }

    // Update is called once per frame
    void Update() {
        timer += Time.deltaTime;
        // The step is the most each object may travel this frame: at 2.7 units per second and 60
        // frames per second, that is 0.045 units. MoveTowards stops exactly on the destination
        // without overshooting.
        float step = speed * Time.deltaTime;
        if(timer > 1) {

        music.transform.position = Vector3.MoveTowards(music.transform.position,musicDest,step);
        code.transform.position = Vector3.MoveTowards(code.transform.position,codeDest,step);

        }

        if(timer > 1) {

        swallow.transform.position = Vector3.MoveTowards(swallow.transform.position,swallowDest,step);

        }

        if(timer > 1) {

        xreg.transform.position = Vector3.MoveTowards(xreg.transform.position,xregDest,step);

        }
        if(timer > 1) {

        skLove.transform.position = Vector3.MoveTowards(skLove.transform.position,skLoveDest,step);

        }
        if(audio.time > 130  ) {
               SceneManager.LoadScene("EigthScene");
        }

    }
    float speed = 2.7f;
    Vector3 musicDest = new Vector3(1.0f,-1.0f,0.0f);
    Vector3 skLoveDest = new Vector3(5.3f,-3.5f,0.0f);
    Vector3 swallowDest = new Vector3(6.0f,-2.0f,0.0f);
    Vector3 xregDest = new Vector3(-4.0f,4.5f,0.0f);
    Vector3 codeDest = new Vector3(-7.5f,6.0f,0.0f);
}
