/*
 * Builds a deposit amount from fixed-step buttons and, once confirmed, adds it to the balance kept
 * by button_spt. Update redraws the label every frame: cyan with the pending total before
 * confirmation, green with the deposited sum after it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class deposit : MonoBehaviour
{
    [SerializeField] Button ok;
    [SerializeField] Text depo;
    float depositam = 0f;
    button_spt bts;
    pin_holder pinh;
    /// <summary>
    /// Set once by checkmark and never cleared here, it blocks further additions and a second
    /// credit while this scene is loaded.
    /// </summary>
    bool deposited;
    // Start is called before the first frame update
    void Start()
    {
        bts = GameObject.Find("Holder").GetComponent<button_spt>();
        pinh = GameObject.Find("pin_holder").GetComponent<pin_holder>();
    }
    
    // Update is called once per frame
    void Update()
    {
        if(!deposited)
            {
            depo.color = Color.cyan;
            depo.text = "Amount to be deposited = $" + depositam; 
            }
        if(deposited)
            {
            depo.color = Color.green;
            depo.text = "$"+depositam+" deposited.";
            }
    }
    public void d50()
        {
        if(deposited==true)
            return;
        pinh.adti();
        depositam += 50f;
        }
    public void d100()
        {
        if (deposited == true)
            return;
        pinh.adti();
        depositam += 100f;
        }
    public void d500()
        {
        if (deposited == true)
            return;
        pinh.adti();
        depositam += 500f;
        }
    public void checkmark()
        {
        if(deposited==false)
            {
            // A zero total is ignored, leaving the balance untouched and the ok button visible;
            // pressing 50 then 100 and confirming credits 150 once.
            if(depositam!=0f)
                {
                pinh.paisa();
                bts.received_dep(depositam);
                deposited = true;
                ok.gameObject.SetActive(false);
                }
            }    
        }
    public void check()
        {
        pinh.adti();
        SceneManager.LoadScene(2);
        }
}
