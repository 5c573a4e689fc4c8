/*
 * Every 0.1 s while the target is active, moves this object toward it and keeps it on a 10.6-unit
 * shell around asteroida. The object faces asteroida and its body part spins.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class pajakSkrypt : MonoBehaviour
{
    [SerializeField] Transform target;
    [SerializeField] float speed;
    [SerializeField] Transform asteroida;
    [SerializeField] private GameObject korpus;

    private Vector3 pozStart;

    // Use this for initialization
    void Start ()
    {
        pozStart = transform.position;
        StartCoroutine("Gon");
    }

    IEnumerator Gon()
    {
        while(true)
        {
            if (target.gameObject.activeSelf == true)
            {
                korpus.SetActive(true);
                GetComponent<SphereCollider>().enabled = true;

                // speed is applied once per 0.1 s tick, not per frame.
                transform.position = Vector3.MoveTowards(transform.position, target.position, speed);

                transform.LookAt(asteroida);

                // After LookAt, a local-forward translate of distance minus 10.6 puts it back on
                // the shell. At 12 units it moves 1.4 forward; at 9 units, -1.6 moves it backward.
                if (Vector3.Distance(asteroida.position, transform.position) > 10.6f)
                {
                    transform.Translate(0,0, (Vector3.Distance(asteroida.position, transform.position)) - 10.6f);
                }
                else if (Vector3.Distance(asteroida.position, transform.position) < 10.6f)
                {
                    transform.Translate(0, 0, (Vector3.Distance(asteroida.position, transform.position)) - 10.6f);
                }

                korpus.transform.Rotate(3, 0, 0);
            }

            yield return new WaitForSeconds(0.1f);
        }
    }
}
