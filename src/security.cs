/*
 * Gates entry with the stored PIN and allows three wrong tries. Every frame, Update has pin_holder
 * copy the saved digits into pw through storage, draws one star per entered digit, and loads scene
 * 7 once attempts reaches 3. right compares the four entered digits with pw. A match resets
 * attempts and loads scene 2, and a mismatch clears the entry count and adds an attempt.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class security : MonoBehaviour
{
    [SerializeField] int[] pin;
    int dt;
    [SerializeField] int[] pw;
    [SerializeField] Text star;
    pin_holder pinh;
    /// <summary>
    /// Failed comparisons while this scene is loaded; it counts from 0 to 3, and 3 triggers the
    /// load of scene 7.
    /// </summary>
    int attempts;
    // Start is called before the first frame update
    void Start()
    {
        pinh = GameObject.Find("pin_holder").GetComponent<pin_holder>();
    }

    // Update is called once per frame
    void Update()
    {
        if(attempts==3)
            {
            SceneManager.LoadScene(7);
            }
        // This reaches the component only after pin_holder has found it while scene 1 was active;
        // from then on pw follows the saved PIN every frame.
        pinh.sendstorage();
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
    void buttonSound() 
        {
        pinh.pressed();
        }
    public void n1()
    {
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
        buttonSound();
        pin[dt] = 3;
        dt++;
    }
    public void n4()
    {
        if (dt == 4)
            return;
        buttonSound();
        pin[dt] = 4;
        dt++;
    }
    public void n5()
    {
        if (dt == 4)
            return;
        buttonSound();
        pin[dt] = 5;
        dt++;
    }
    public void n6()
    {
        if (dt == 4)
            return;
        buttonSound();
        pin[dt] = 6;
        dt++;
    }
    public void n7()
    {
        if (dt == 4)
            return;
        buttonSound();
        pin[dt] = 7;
        dt++;
    }
    public void n8()
    {
        if (dt == 4)
            return;
        buttonSound();
        pin[dt] = 8;
        dt++;
    }
    public void n9()
    {
        if (dt == 4)
            return;
        buttonSound();
        pin[dt] = 9;
        dt++;
    }
    public void n0()
    {
        if (dt == 4)
            return;
        buttonSound();
        pin[dt] = 0;
        dt++;
    }
    public void right()
        {
        // Nothing happens until four digits are entered, so a partial entry neither passes nor
        // costs an attempt.
        if(dt==4)
            {
            if (pin[0] == pw[0] && pin[1] == pw[1] && pin[2] == pw[2] && pin[3] == pw[3])
                {
                pinh.menu();
                  attempts = 0;
                SceneManager.LoadScene(2);
                }
            else
                {
                // The error sound plays for the first two failures only; on the third, attempts
                // goes from 2 to 3 without a sound, and the next Update loads scene 7.
                if(attempts<2)
                    {
                    pinh.incorrect();
                    }
                dt = 0;
                attempts++;
                }
          }
        }
    public void storage(int m1, int m2, int m3, int m4)
        {
        pw[0] = m1;
        pw[1] = m2;
        pw[2] = m3;
        pw[3] = m4;
        }
    public void qp()
        {
        pinh.adti();
        SceneManager.LoadScene(10);
        }
}
