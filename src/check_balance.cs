using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
/// <summary>
/// Shows the current balance, reading it every frame so the label stays current.
/// </summary>
public class check_balance : MonoBehaviour
{
    float a;
    button_spt options;
    [SerializeField] Text balance;
    pin_holder pinh;
    // Start is called before the first frame update.
    void Start()
    {
        // The "Holder" object is expected to persist from the menu scene.
        options = GameObject.Find("Holder").GetComponent<button_spt>();
        pinh = GameObject.Find("pin_holder").GetComponent<pin_holder>();
    }

    // Update is called once per frame
    void Update()
    {
        balance.text = "BALANCE : $" + options.balance();



    }
    public void check()
        {
        pinh.adti();
        // Scene 2 is the main menu.
        SceneManager.LoadScene(2);
        }
}
