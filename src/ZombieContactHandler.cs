/*
 * Forwards this collider's trigger entries to the assigned EnemyController.
 */
using UnityEngine;

public class ZombieContactHandler : MonoBehaviour
{
    public EnemyController _controller;
    private void OnTriggerEnter(Collider other) {
        _controller.OnTriggerEnter(other);
    }
}
