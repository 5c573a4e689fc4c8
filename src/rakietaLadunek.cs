/*
 * A rocket pickup spins while jest is true. When the ship tagged "statek" touches its trigger, the
 * pickup hides and turns on the ship's rockets. Wlacz re-arms both this pickup and the paired one
 * in drugaRak.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class rakietaLadunek : MonoBehaviour
{
    public bool jest;
    public GameObject rakieta;
    [SerializeField] GameObject drugaRak;

    // Use this for initialization
    void Start ()
    {
        StartCoroutine("Krec");
    }

    IEnumerator Krec()
    {
        while(true)
        {
            if (jest == true)
            {
                rakieta.transform.Rotate(5.1f, 5.1f, 5.1f);
            }

            yield return new WaitForSeconds(0.1f);
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        // Requiring jest stops a second pickup until Wlacz re-arms it.
        if (other.gameObject.tag == "statek" && jest == true)
        {
            jest = false;
            rakieta.SetActive(false);
            other.gameObject.GetComponent<statekSkrypt>().WlaczRakiety();
        }
    }

    public void Wlacz()
    {
        rakieta.SetActive(true);
        jest = true;
        drugaRak.GetComponent<rakietaLadunek>().rakieta.SetActive(true);
        drugaRak.GetComponent<rakietaLadunek>().jest = true;
    }
}
