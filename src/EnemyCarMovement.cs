using UnityEngine;

/// <summary>
/// Drives a NavMeshAgent around the waypoint children of wayPointsParent in child order, looping
/// back to the first.
/// </summary>
public class EnemyCarMovement : MonoBehaviour {

    public UnityEngine.NavMeshAgent agent;

    public GameObject wayPointsParent;
    public GameObject[] waypointsAll;
    int l;
    int waypoint_Counter;
    void Start()
    {
        agent = this.gameObject.GetComponent<UnityEngine.NavMeshAgent>();
        // Child order sets the route order; zero children would make the first SetDestination
        // index out of range.
        l = wayPointsParent.transform.childCount;
        waypointsAll = new GameObject[l];
        for (int i = 0; i < l; i++)
        {
            waypointsAll[i] = wayPointsParent.transform.GetChild(i).gameObject;
        }
        agent.SetDestination(waypointsAll[waypoint_Counter].transform.position);
        waypoint_Counter++;
    }

    // Update is called once per frame
    void Update()
    {
        // Wraps to the first waypoint after the last, so the route loops forever.
        if(waypoint_Counter == l)
        { waypoint_Counter = 0; }
        // The next waypoint is picked once the agent's path to the current one is found and it is
        // within 5 units of it.
        if (!agent.pathPending && agent.remainingDistance < 5f)
        {
            agent.SetDestination(waypointsAll[waypoint_Counter].transform.position);
            waypoint_Counter++;
        }
    }

}
