/*
 * Verifies the current PIN before a change is allowed. Digit buttons fill pin one entry at a time,
 * and Update shows one star per entered digit. checker first has pin_holder push the saved PIN
 * into pinni through getpin, then compares all four entries: a match loads scene 9, and a mismatch
 * plays the error sound and resets the entry count.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class pchange : MonoBehaviour
    {
    /// <summary>
    /// Entered digits; needs at least four elements, set in the Inspector, since dt reaches index
    /// 3.
    /// </summary>
    [SerializeField] int[] pin;
    [SerializeField] int[] pinni;
    /// <summary>
    /// Number of digits entered, 0 to 4, and also the index where the next digit is written.
    /// </summary>
    int dt;
    [SerializeField] int[] pw;
    [SerializeField] Text star;
   pin_holder pinh;
    void Start()
    {
        pinh = GameObject.Find("pin_holder").GetComponent<pin_holder>();
    }

    // Update is called once per frame
    void Update()
    {
        if (dt == 0)
        {
            star.text = " ";
        }
        if (dt == 1)
        {
            star.text = "*  ";
        }
        if (dt == 2)
        {
            star.text = "*  *  ";
        }
        if (dt == 3)
        {
            star.text = "*  *  *  ";
        }
        if (dt == 4)
        {
            star.text = "*  *  *  *";
        }
    }
    public void n1()
    {
        // Once four digits are in, further presses are ignored and no sound plays.
        if (dt == 4)
            return;
        buttonSound();
        pin[dt] = 1;
        dt++;
    }
    public void n2()
    {
        if (dt == 4)
            return;
        buttonSound();
        pin[dt] = 2;
        dt++;
    }
    public void n3()
    {
        if (dt == 4)
            return;
        pin[dt] = 3;
        buttonSound();
        dt++;
    }
    public void n4()
    {
        if (dt == 4)
            return;
        pin[dt] = 4;
        buttonSound();
        dt++;
    }
    public void n5()
    {
        if (dt == 4)
            return;
        pin[dt] = 5;
        buttonSound();
        dt++;
    }
    public void n6()
    {
        if (dt == 4)
            return;
        pin[dt] = 6;
        buttonSound();
        dt++;
    }
    public void n7()
    {
        if (dt == 4)
            return;
        pin[dt] = 7;
        buttonSound();
        dt++;
    }
    public void n8()
    {
        if (dt == 4)
            return;
        pin[dt] = 8;
        buttonSound();
        dt++;
    }
    public void n9()
    {
        if (dt == 4)
            return;
        pin[dt] = 9;
        buttonSound();
        dt++;
    }
    public void n0()
    {
        if (dt == 4)
            return;
        pin[dt] = 0;
        buttonSound();
        dt++;
    }
    public void getpin(int p, int q, int r, int s)
    {
        pinni[0] = p;
        pinni[1] = q;
        pinni[2] = r;
        pinni[3] = s;
    }
    public void checker()
        {
        // pcawake depends on pin_holder having found this component while scene 8 was active; only
        // then is pinni filled with the saved digits before the comparison.
        pinh.pcawake();
        if(pin[0]==pinni[0]&&pin[1]==pinni[1]&&pin[2]==pinni[2]&&pin[3]==pinni[3])
            {
            pinh.menu();
            SceneManager.LoadScene(9);
            }
        else
            {
            pinh.incorrect();
            // Only the count resets; earlier digits stay in pin until new entries overwrite them.
            dt = 0;
            }
        }
    public void check()
        {
        pinh.adti();
        SceneManager.LoadScene(2);
        }
    void buttonSound()
        {
        pinh.pressed();
        }
}
