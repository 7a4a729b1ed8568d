/*
 * Holds the account balance and the main-menu buttons in one object that survives scene loads and
 * that other scripts find by the name "Holder". The balance is read from the PlayerPrefs key
 * "Curram" at Start, changed through received_dep and withdrawn, and written back by Update on the
 * frame after a change. Each op method plays the menu sound before loading a scene or quitting.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class button_spt : MonoBehaviour
{
    float amount;
    float amountref;

    pin_holder pinh;

    void Start()
    {
        pinh = GameObject.Find("pin_holder").GetComponent<pin_holder>();
        amount = PlayerPrefs.GetFloat("Curram", 0f);
        amountref = amount;
        DontDestroyOnLoad(gameObject);
    }

    // Update is called once per frame
    void Update()
    {
        // amountref holds the last saved value, so PlayerPrefs is written only on frames where the
        // balance differs from it.
        if (amount != amountref)
            {
            PlayerPrefs.SetFloat("Curram",amount);
            amountref = amount;
            }
    }
    void menuSound()
        {
        pinh.menu();
        }
    public void op1()
    {
        menuSound();
        SceneManager.LoadScene(3);
    }
    public void op2()
    {
        menuSound();
        SceneManager.LoadScene(4);
    }
    public void op6()
    {
        menuSound();
        Application.Quit();
    }
    public void op3()
    {
        menuSound();
        SceneManager.LoadScene(5);
    }
    public void op4()
    {
        menuSound();
        SceneManager.LoadScene(6);
    }
    public void op5()
    {
        menuSound();
        SceneManager.LoadScene(8);
    }
    public float balance()
        {
        return amount;
        }
    public void received_dep(float depam)
        {
        amount+=depam;
        }
    public void withdrawn(float witho)
        {
        amount-=witho;
        }
    public float presentam()
        {
        return amount;
        }
}
