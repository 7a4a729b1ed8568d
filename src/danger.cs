using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
/// <summary>
/// Lockout screen shown after three wrong PINs, with a blinking sign and a reset option.
/// </summary>
public class danger : MonoBehaviour
{
    pin_holder pinh;
    [SerializeField] GameObject sign;
    // Start is called before the first frame update
    void Start()
        {
        // Keeps the spawned copy, so the coroutine blinks the sign that is on screen.
        sign = Instantiate(sign,transform.position,Quaternion.identity);
        pinh = GameObject.Find("pin_holder").GetComponent<pin_holder>();
        StartCoroutine(red());
        }

    // Update is called once per frame
    void Update()
    {
        
    }
    IEnumerator red()
        {
        // Blinks forever at 0.5 s off, 0.5 s on, until the scene is unloaded.
        while(true)
            {
            sign.SetActive(false);
            yield return new WaitForSeconds(0.5f);
            sign.SetActive(true);
            yield return new WaitForSeconds(0.5f);
            }

        }
    public void quit()
        {
        Application.Quit();
        }
    public void reseting()
        {
        // Resetting sets and saves the PIN to 0000 before scene 10 loads.
        pinh.setpin(0,0,0,0);
        SceneManager.LoadScene(10);
        }
}
