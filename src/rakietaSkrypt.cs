/*
 * A homing missile. Startuj loads the explosion prefab and starts Lec, which steers at cel for up
 * to 50 ticks of 0.05 s and then removes the missile. Any collision also ends it. Hitting an enemy
 * or the player ship costs 10 life and spawns a short-lived explosion.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class rakietaSkrypt : MonoBehaviour
{
    public Transform cel;

    [SerializeField] private GameObject trail;

    private GameObject wybuchRak;

    public void Startuj ()
    {
        wybuchRak = Resources.Load("wybuchRak") as GameObject;
        StartCoroutine("Lec");
    }

    IEnumerator Lec()
    {
        int dlugoscZycia = 50;
        while(dlugoscZycia > 0)
        {
            Vector3 targetDir = cel.position - transform.position;

            float step = 0.8f;

            // The turn limit of 0.8 radians per tick allows sharp bends. At 3.5 units per tick, 50
            // ticks cover at most 175 units.
            Vector3 newDir = Vector3.RotateTowards(transform.forward, targetDir, step, 0.0f);

            // Rotate our transform a step closer to the target's.
            transform.rotation = Quaternion.LookRotation(newDir);

            transform.Translate(0, 0, 3.5f);

            dlugoscZycia--;
            yield return new WaitForSeconds(0.05f);
        }

        trail.GetComponent<samoZniszcz>().Niszcz(1);
        // Unparenting keeps the trail alive after the missile is destroyed, so it fades out for
        // one more second.
        trail.transform.parent = null;

        Destroy(gameObject);
    }

    private void OnCollisionEnter(Collision collision)
    {
        if(collision.gameObject.tag == ("statekWrog1") || collision.gameObject.tag == ("statekWrog2") || collision.gameObject.tag == ("statek"))
        {
            if (collision.gameObject.tag == ("statekWrog1") || collision.gameObject.tag == ("statekWrog2"))
            {
                collision.gameObject.GetComponent<wrogSkrypt>().OdejmijZycie(10);
            }
            else if (collision.gameObject.tag == ("statek"))
            {
                collision.gameObject.GetComponent<statekSkrypt>().OdejmijZycie(10);
            }

            GameObject wybuchR = Instantiate(wybuchRak, collision.gameObject.transform.position, transform.rotation) as GameObject;

            wybuchR.GetComponent<samoZniszcz>().Niszcz(1.5f);
        }

        trail.GetComponent<samoZniszcz>().Niszcz(1);
        trail.transform.parent = null;
        Destroy(gameObject);
    }
}
