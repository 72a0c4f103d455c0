/*
 * Shows a button prompt while a Player-tagged collider is inside this trigger; OnTell moves the
 * player to a target point and briefly shows an effect.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Tell : MonoBehaviour
{
    public Transform Playertr;
    public Transform trlPoint;
    public GameObject BttUI;
    public GameObject trlEff;

    void Awake() {
        BttUI.SetActive(false);
        trlEff.SetActive(false);
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            BttUI.SetActive(true);
        }
    }

    void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            BttUI.SetActive(false);
        }
    }

    public void OnTell()
    {
        Playertr.position = trlPoint.position;
        // The coroutine is started by name, so this string must match the method; repeated calls
        // overlap, and an earlier one can hide the effect early.
        StartCoroutine("TRLEFF");
    }

    IEnumerator TRLEFF() {
        trlEff.SetActive(true);
        // Scaled game time.
        yield return new WaitForSeconds(.7f);
        trlEff.SetActive(false);
    }
}
