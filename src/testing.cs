/*
 * Turns particle hits on objects tagged "Enemy" into damage on the EnemyCarAI attached to their
 * parent.
 */
using UnityEngine;

[RequireComponent(typeof(ParticleSystem))]
public class testing : MonoBehaviour
{
    public ParticleSystem part;
    void Awake()
    {
        part = GetComponent<ParticleSystem>();
        
    }

    /// <summary>
    /// This only fires when the particle system's collision module sends collision messages.
    /// </summary>
    void OnParticleCollision(GameObject other)
    {
        if (other.gameObject.tag == "Enemy")
        {
            other.transform.parent.gameObject.GetComponent<EnemyCarAI>().applyDamage();
        }
    }
}
