/*
 * Runs an intro menu of four stacked panels. Each tap calls btnOff, which hides the first panel
 * still active, and hiding the fourth loads the "glowna" scene. Start launches two coroutines: one
 * blinks the prompt text and one returns screen sleep to the device setting after a minute.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class menuSkrypt : MonoBehaviour
{
    [SerializeField] private GameObject but1;
    [SerializeField] private GameObject but2;
    [SerializeField] private GameObject but3;
    [SerializeField] private GameObject but4;
    [SerializeField] private Text NEXTtxt;
    // Use this for initialization
    void Start ()
    {
        StartCoroutine("PoczatekKoniecSleepRutyna");
        StartCoroutine("TapMiga");
       
    }
    IEnumerator PoczatekKoniecSleepRutyna()
    {
        // After 60 seconds, the screen sleep timeout is handed back to the device's system
        // setting.
        yield return new WaitForSeconds(60);
        Screen.sleepTimeout = SleepTimeout.SystemSetting;
    }
    
    public void btnOff()
    {
        // Panels are checked in order, so one call hides only the first active one. Stopping
        // TapMiga with the first panel leaves the prompt on whichever text it showed last.
        if(but1.activeSelf == true)
        {
            but1.SetActive(false);
            StopCoroutine("TapMiga");
        }
        else if (but2.activeSelf == true)
        {
            but2.SetActive(false);
        }
        else if (but3.activeSelf == true)
        {
            but3.SetActive(false);
        }
        else if (but4.activeSelf == true)
        {
            but4.SetActive(false);
            SceneManager.LoadScene("glowna");
        }
    }
    IEnumerator TapMiga()
    {
        while(true)
        {
            NEXTtxt.text = "TAP HERE";
            yield return new WaitForSeconds(2);
            NEXTtxt.text = "NEXT PAGE";
            yield return new WaitForSeconds(2);
        }
    }
}
