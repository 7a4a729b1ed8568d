/*
 * Keeps one music source alive across scenes: Start marks this object to survive scene loads and
 * opens scene 1, and Update pauses the audio while scene 7 is active and resumes it once another
 * scene is active.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class bolos : MonoBehaviour
    {
    AudioSource aud;
    int paused;
    void Start()
    {
        aud = GetComponent<AudioSource>();
        DontDestroyOnLoad(gameObject);
        SceneManager.LoadScene(1);
    }

    // Update is called once per frame
    void Update()
    {
        if(SceneManager.GetActiveScene().buildIndex==7)
            {
            aud.Pause();
            paused = 1;
            }
        if(paused==1)
            {
            if (SceneManager.GetActiveScene().buildIndex !=7)
            {
                paused = 0;
                aud.Play();
            }
        }
    }
}
