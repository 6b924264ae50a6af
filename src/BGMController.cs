/*
 * Plays a randomly chosen BGM clip at volume 0.25; after PauseBgm, Update lowers the volume by
 * 0.15 per second, so the fade lasts about 1.7 seconds.
 */
using UnityEngine;

public class BGMController : MonoBehaviour
{

    public AudioClip[] BGM;
    private bool littleSound;


    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (littleSound==true && gameObject.GetComponent<AudioSource>().volume>0f) {
            gameObject.GetComponent<AudioSource>().volume -= 0.15f * Time.deltaTime;
        }
    }


    public void PlayARandomBgm() {
        int BgmIndex = Random.Range(0, BGM.Length);

        // Clearing the flag stops any fade that is still running, so the new track keeps its full
        // volume.
        littleSound = false;
        gameObject.GetComponent<AudioSource>().clip = BGM[BgmIndex];
        gameObject.GetComponent<AudioSource>().volume = 0.25f;
        gameObject.GetComponent<AudioSource>().Play();

    }
    
    public void PauseBgm() {
        littleSound = true;
    }



}
