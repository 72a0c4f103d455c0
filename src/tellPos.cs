using UnityEngine;

public class tellPos : MonoBehaviour
{
    public GameObject tellposBtt;
    public GameObject tellposF;

    void Awake()
    {
        tellposBtt.SetActive(true);
        tellposF.SetActive(false);
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        // Any collider counts, not only the player; the first exit restores the prompt even if
        // another object remains inside.
        if(other.gameObject)
        {
            tellposBtt.SetActive(false);
            tellposF.SetActive(true);
        }
    }

    void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject)
        {
            tellposBtt.SetActive(true);
            tellposF.SetActive(false);
        }
    }
}
