/*
 * Tracks player death and checkpoint progress: touching an Enemy-tagged trigger marks the player
 * dead and shows the game-over panel, and touching a SavePoint-tagged trigger raises a counter.
 * Once dead, OnRestart moves PlayerPos to the spawn chosen by that counter, hides the panel and
 * refills Curhp.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class PlayerHp : MonoBehaviour
{
    public int Curhp;
    public int Maxhp;
    public GameObject gameoverUI;
    /// <summary>
    /// Set only by an enemy contact in OnTriggerEnter2D, and OnRestart does nothing while it is
    /// false.
    /// </summary>
    bool isDead = false;
    bool isRestart = false;
    /// <summary>
    /// Counts every entry into a SavePoint trigger, so re-entering the same trigger raises it
    /// again.
    /// </summary>
    public int SavePoint = 0;
    public Transform PlayerPos;
    public Transform tr;
    public Transform tr1;
    public Transform tr2;
    public Transform tr3;
    public Transform tr4;
    public Transform tr5;
    public Transform tr6;
    public Transform tr7;
    public Transform tr8;
    void Awake()
    {
        // Hidden at start so the panel appears only after an enemy contact.
        gameoverUI.SetActive(false);
        Curhp = Maxhp;
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.CompareTag("Enemy"))
        {
            isDead = true;
            gameoverUI.SetActive(true);
        }
        else if (other.gameObject.CompareTag("SavePoint"))
        {
            SavePoint++;
        }
    }

    public void OnRestart()
    {
        // A negative count matches no branch, so nothing moves or resets.
        if (isDead)
        {
            // The count picks the spawn: 0 uses tr, n from 1 to 4 uses the matching trN, and 5 or
            // more uses tr5.
            if(SavePoint==0)
            {
                PlayerPos.position = tr.position;
                gameoverUI.SetActive(false);
                Curhp = Maxhp;
            }
            else if (SavePoint == 1)
            {
                PlayerPos.position = tr1.position;
                gameoverUI.SetActive(false);
                Curhp = Maxhp;
            }
            else if (SavePoint == 2)
            {
                PlayerPos.position = tr2.position;
                gameoverUI.SetActive(false);
                Curhp = Maxhp;
            }
            else if (SavePoint == 3)
            {
                PlayerPos.position = tr3.position;
                gameoverUI.SetActive(false);
                Curhp = Maxhp;
            }
            else if (SavePoint == 4)
            {
                PlayerPos.position = tr4.position;
                gameoverUI.SetActive(false);
                Curhp = Maxhp;
            }
            else if (SavePoint >= 5)
            {
                PlayerPos.position = tr5.position;
                gameoverUI.SetActive(false);
                Curhp = Maxhp;
            }
        }
    }
}
