/*
 * Builds a withdrawal amount from fixed-step buttons and checks it against the balance held by
 * button_spt. The state field drives the label in Update: 0 shows the pending amount in cyan, 1
 * the completed withdrawal in green, and 2 an insufficient-balance message in red.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class withdraw : MonoBehaviour
{
    [SerializeField] Button rg;
     pin_holder pinh;
    float  amc;
    [SerializeField] Text withdraw_text;
    float witham = 0f;
    button_spt bts;
    /// <summary>
    /// The d buttons check only for 1, so in state 2 the amount can still grow, although checkmark
    /// no longer acts.
    /// </summary>
    int state = 0;
    // Start is called before the first frame update
    void Start()
    {
        pinh = GameObject.Find("pin_holder").GetComponent<pin_holder>();
        bts = GameObject.Find("Holder").GetComponent<button_spt>();
    }

    // Update is called once per frame
    void Update()
    {
        if(state==0)
        {
            withdraw_text.color = Color.cyan;
            withdraw_text.text = "Amount to be withdrawn = $" + witham;
        }
        if (state == 1)
        {
            withdraw_text.color = Color.green;
            withdraw_text.text = "$"+witham+" withdrawn\nPlease collect the cash.";
        }
        if (state == 2)
        {
            withdraw_text.color = Color.red;
            withdraw_text.text = "Insufficient Balance.";
        }

    }
    public void d50()
    {
        if (state == 1)
            return;
        pinh.adti();
        witham += 50f;
    }
    public void d100()
    {
        if (state == 1)
            return;
        pinh.adti();
        witham += 100f;
    }
    public void d500()
    {
        if (state == 1)
            return;
        pinh.adti();
        witham += 500f;
    }
    /// <summary>
    /// Acts only from state 0 with a nonzero amount and hides rg in both outcomes, so one decision
    /// is made per visit. With a balance of 120, a total of 150 gives state 2 and leaves the
    /// balance unchanged, while 100 deducts 100 and gives state 1.
    /// </summary>
    public void checkmark()
    {
        if (state == 0)
        {
            if (witham != 0f)
            {
                amc = bts.presentam();
                if (witham > amc)
                {
                    pinh.incorrect();
                    state = 2;
                    rg.gameObject.SetActive(false);
                }
                else if (witham <= amc)
                {
                    pinh.paisa();
                    bts.withdrawn(witham);
                    rg.gameObject.SetActive(false);
                    state = 1;
                }
            }
        }
    }
    public void check()
    {
        pinh.adti();
        SceneManager.LoadScene(2);
    }
}
