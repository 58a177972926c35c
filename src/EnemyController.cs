/*
 * Sets isAttacking when a collider tagged Player enters; nothing here clears it.
 */
using UnityEngine;

public class EnemyController : MonoBehaviour
{
    public bool isAttacking;

    public void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            isAttacking = true;
        }
    }
}
