/*
 * Acts as the persistent hub for the stored PIN and the interface sounds, and the other scripts
 * find it by the name "pin_holder". Update reloads the four digits from PlayerPrefs keys p1 to p4
 * every frame. While scene 8 or scene 1 is active, Update also looks up the pchange or security
 * component on the object named "sure". pcawake and sendstorage pass the digits to those
 * components, and setpin writes new digits through saveit. Each sound method replaces the clip on
 * the single AudioSource and restarts playback.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Audio;

public class pin_holder : MonoBehaviour
{
    [SerializeField] AudioClip wrong;
    [SerializeField] AudioClip button;
    [SerializeField] AudioClip mem;
    [SerializeField] AudioClip adt;
    [SerializeField] AudioClip money;

    AudioSource audioSource;
    /// <summary>
    /// Needs four elements; keys that were never saved read as 0, giving the PIN 0 0 0 0.
    /// </summary>
    [SerializeField] int[] pinz;
    [SerializeField] int[] chep;
     pchange pc;
    security sec;
    void Start()
    {
        DontDestroyOnLoad(gameObject);
        audioSource = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        pinz[0] = PlayerPrefs.GetInt("p1", 0);
        pinz[1] = PlayerPrefs.GetInt("p2", 0);   
        pinz[2] = PlayerPrefs.GetInt("p3", 0);  
        pinz[3] = PlayerPrefs.GetInt("p4", 0);

        if(SceneManager.GetActiveScene().buildIndex==8)
            {
            pc = GameObject.Find("sure").GetComponent<pchange>();
            }
        if(SceneManager.GetActiveScene().buildIndex == 1)
            {
            sec = GameObject.Find("sure").GetComponent<security>();
            }
    }
    public void setpin(int a,int b,int c,int d)
        {
        pinz[0] = a;
        pinz[1] = b;
        pinz[2] = c;
        pinz[3] = d;
        saveit();
        }
    public void pcawake()
        {
        pc.getpin(pinz[0],pinz[1],pinz[2],pinz[3]);
        }
    public void sendstorage()
        {
        sec.storage(pinz[0],pinz[1],pinz[2],pinz[3]);
        }
    void saveit()
        {
        PlayerPrefs.SetInt("p1", pinz[0]);
        PlayerPrefs.SetInt("p2", pinz[1]);
        PlayerPrefs.SetInt("p3", pinz[2]);
        PlayerPrefs.SetInt("p4", pinz[3]);
      }
    public void incorrect()
        {
        audioSource.clip = wrong;
        audioSource.Play();
        }
    public void pressed()
        {
        audioSource.clip = button;
        audioSource.Play();
        }
    public void menu()
        {
        audioSource.clip = mem;
        audioSource.Play();
        }
    public void adti()
        {
        audioSource.clip = adt;
        audioSource.Play();
        }
    public void paisa()
        {
        audioSource.clip = money;
        audioSource.Play();
        }
}
