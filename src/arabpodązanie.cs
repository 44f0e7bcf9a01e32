/*
 * Each frame this moves the agent's destination to the target's current position.
 */
using UnityEngine; 
using UnityEngine.AI;

public class arabpodązanie : MonoBehaviour
{
    public NavMeshAgent arab;
    public Transform gracz;

    private void Update()
    {
        arab.destination = gracz.position;
    }
}
