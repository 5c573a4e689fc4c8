/*
 * Destroys this object a given number of seconds after Niszcz is called.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class samoZniszcz : MonoBehaviour
{
    public void Niszcz(float czas)
    {
        StartCoroutine("Zniszcz", czas);
    }
    IEnumerator Zniszcz(float czasy)
    {
        yield return new WaitForSeconds(czasy);
        Destroy(gameObject);
    }
}
