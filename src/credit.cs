/*
 * Shows a credits line typed out one character at a time and offers a button back to scene 2.
 * Start caches pin_holder and starts the dep coroutine, which sets the Text to a single character
 * and then appends one more after each wait of the serialized time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class credit : MonoBehaviour
{
    [SerializeField] Text dev;
    /// <summary>
    /// Delay in seconds between characters, set in the Inspector; with 0.2, the 25th and last
    /// character appears 4.8 seconds after Start, after 24 waits.
    /// </summary>
    [SerializeField] float time;
    pin_holder pinh;
    // Start is called before the first frame update
    void Start()
    {
        pinh = GameObject.Find("pin_holder").GetComponent<pin_holder>();
        StartCoroutine(dep());
    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Each step reads dev.text back and appends to it, so text written to dev by anything else
    /// during the run is kept and extended rather than replaced.
    /// </summary>
    IEnumerator dep()
        {
        dev.text = "D";
        yield return new WaitForSeconds(time);
        dev.text = dev.text + "E";
        yield return new WaitForSeconds(time);
        dev.text = dev.text + "V";
        yield return new WaitForSeconds(time);
        dev.text = dev.text + "E";
        yield return new WaitForSeconds(time);
        dev.text = dev.text + "L";
        yield return new WaitForSeconds(time);
        dev.text = dev.text + "O";
        yield return new WaitForSeconds(time);
        dev.text = dev.text + "P";
        yield return new WaitForSeconds(time);
        dev.text = dev.text + "E";
        yield return new WaitForSeconds(time);
        dev.text = dev.text + "D";
        yield return new WaitForSeconds(time);
        dev.text = dev.text + " ";
        yield return new WaitForSeconds(time);
        dev.text = dev.text + "B";
        yield return new WaitForSeconds(time);
        dev.text = dev.text + "Y";
        yield return new WaitForSeconds(time);
        dev.text = dev.text + " ";
        yield return new WaitForSeconds(time);
        dev.text = dev.text + "-";
        yield return new WaitForSeconds(time);
        dev.text = dev.text + " ";
        yield return new WaitForSeconds(time);
        dev.text = dev.text + "A";
        yield return new WaitForSeconds(time);
        dev.text = dev.text + "L";
        yield return new WaitForSeconds(time);
        dev.text = dev.text + "E";
        yield return new WaitForSeconds(time);
        dev.text = dev.text + "X";
        yield return new WaitForSeconds(time);
        dev.text = dev.text + " ";
        yield return new WaitForSeconds(time);
        dev.text = dev.text + "M";
        yield return new WaitForSeconds(time);
        dev.text = dev.text + " ";
        yield return new WaitForSeconds(time);
        dev.text = dev.text + "D";
        yield return new WaitForSeconds(time);
        dev.text = dev.text + "O";
        yield return new WaitForSeconds(time);
        dev.text = dev.text + "E";
        // This final wait comes after the last character, so the coroutine ends one interval later
        // with no further change to the text.
        yield return new WaitForSeconds(time);
    }
    /// <summary>
    /// Plays the pin_holder click sound and then returns to scene 2.
    /// </summary>
    public void check()
        {
        pinh.adti();
        SceneManager.LoadScene(2);
        }
}
