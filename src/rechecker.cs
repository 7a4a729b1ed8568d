/*
 * Collects a new four-digit PIN and saves it. Digit buttons fill pin and advance dt, and Update
 * draws one star per digit. checker acts only once four digits are in: it hands them to
 * pin_holder.setpin, which writes them to PlayerPrefs. It then turns the label green, hides the
 * confirm button bools and shows bool2 in its place. returning plays the click sound and loads
 * scene 2.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class rechecker : MonoBehaviour
    {
    [SerializeField] Button bools;
    [SerializeField] Button bool2;
    /// <summary>
    /// Needs at least four elements, set in the Inspector, because dt is used as the index up to 3.
    /// </summary>
    [SerializeField] int[] pin;
    [SerializeField] int[] pinni;
    /// <summary>
    /// Digits entered so far, 0 to 4; it doubles as the write index into pin and is not reset after
    /// a save.
    /// </summary>
    int dt;
    [SerializeField] int[] pw;
    [SerializeField] Text star;
    [SerializeField] Text kk;
    pin_holder pinh;
    // Start is called before the first frame update
    void Start()
    {
        // bool2 starts hidden, so only the confirm button can be used until a PIN is saved.
        bool2.gameObject.SetActive(false);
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
    /// <summary>
    /// Each digit writes at index dt and advances it; a fifth press is ignored.
    /// </summary>
    public void n1()
    {
        if (dt == 4)
            return;
        pin[dt] = 1;
        buttonSound();
        dt++;
    }
    public void n2()
    {
        if (dt == 4)
            return;
        pin[dt] = 2;
        buttonSound();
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
    public void checker()
        {
        // With fewer than four digits nothing happens and no sound plays; entering 1, 2, 3 and
        // confirming leaves the stored PIN unchanged.
        if(dt==4)
            {
            pinh.setpin(pin[0],pin[1],pin[2],pin[3]);
            kk.color = Color.green;
            kk.text = "PIN CHANGED SUCCESSFULLY";
            bools.gameObject.SetActive(false);
            bool2.gameObject.SetActive(true);
            pinh.menu();
            }
        }
    public void returning()
        {
        pinh.adti();
        SceneManager.LoadScene(2);
        }
    void buttonSound()
        {
        pinh.pressed();
        }
}
