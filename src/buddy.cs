/*
 * Returns to scene 1 from a button: qp plays the shared pin_holder click sound through adti and
 * then loads that scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class buddy : MonoBehaviour
    {
    pin_holder pinh;
    void Start()
    {
        pinh = GameObject.Find("pin_holder").GetComponent<pin_holder>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void qp()
        {
        pinh.adti();
        SceneManager.LoadScene(1);
        }
}
