/*
 * Keeps one music player alive across scene loads: the first instance becomes the static singleton
 * and persists, and later copies destroy themselves.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class MusicScript : MonoBehaviour {

    public AudioSource audioData;
    private static MusicScript instance;

    public static MusicScript GetInstance() {
        return instance;
    }

    private void Awake() {
        Debug.Log("AWAKE!!!");

        // A second copy that arrives with a newly loaded scene is removed here, so only the first
        // instance survives and keeps playing.
        if (instance != null && instance != this ) {
            Destroy(this.gameObject);
            Debug.Log(" DESTORY ");
            return;
        }
        Debug.Log("  DONT DESTROY DESTORY ");
        instance = this;
        DontDestroyOnLoad(this.gameObject);
    }
    // Start is called before the first frame update
    void Start() {
        audioData = GetComponent<AudioSource>();
        audioData.Play(0);
        
    }

    // Update is called once per frame
    void Update() {
        
    }
}
