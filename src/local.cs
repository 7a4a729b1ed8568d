/*
 * Routes main-menu buttons to scenes without touching the balance: each op method plays the menu
 * sound through pin_holder, then op1 to op5 load scenes 3, 4, 5, 6 and 8, and op6 quits the
 * application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class local : MonoBehaviour
    {
    pin_holder pinh;
    void Start()
        {
        pinh = GameObject.Find("pin_holder").GetComponent<pin_holder>();
        }
    void Update()
        {
        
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
}
