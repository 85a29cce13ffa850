/*
 * Tints this object's renderer green on Awake, red while a collider tagged Enemy stays inside its
 * trigger, and green again when such a collider leaves.
 */
using UnityEngine;

public class PlayerCone : MonoBehaviour
{

    public Material red;
    public Material green;
    // Use this for initialization
    void Awake()
    {
        gameObject.GetComponent<Renderer>().material = green;
    }

    void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "Enemy")
        {
            gameObject.GetComponent<Renderer>().material = red;
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Enemy")
        {
            gameObject.GetComponent<Renderer>().material = green;
        }
    }
}
