using UnityEngine;

public class tellPos : MonoBehaviour
{
    public GameObject tellposBtt;
    public GameObject tellposF;
    private int tellposCount;

    void Awake()
    {
        tellposBtt.SetActive(true);
        tellposF.SetActive(false);
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        // Any collider counts, not only the player; the prompt comes back when the last one
        // leaves.
        if(other.gameObject)
        {
            tellposCount++;
            tellposBtt.SetActive(false);
            tellposF.SetActive(true);
        }
    }

    void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject)
        {
            tellposCount--;
            if (tellposCount > 0) return;
            tellposBtt.SetActive(true);
            tellposF.SetActive(false);
        }
    }
}
