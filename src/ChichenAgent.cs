using UnityEngine;

/// <summary>
/// Walks its chichen in a straight line to a target node, a step of speed units per second each
/// fixed update, and reports the arrival or a path that could not start.
/// </summary>
public class ChichenAgent : MonoBehaviour
{
    public delegate void AgentEvent(ChichenAgent agent);

    private AgentEvent destinationReached;
    private AgentEvent destinationError;

    /// <summary>
    /// Subscribers belong to the path they were added for: StopPath drops them, so a cut-short path
    /// never calls back. A handler added twice (a walk called again while walking) is kept once, so
    /// one arrival never ends a walk twice.
    /// </summary>
    public event AgentEvent DestinationReached
    {
        add
        {
            destinationReached -= value;
            destinationReached += value;
        }
        remove
        {
            destinationReached -= value;
        }
    }

    public event AgentEvent DestinationError
    {
        add
        {
            destinationError -= value;
            destinationError += value;
        }
        remove
        {
            destinationError -= value;
        }
    }

    /// <summary>
    /// The node the chichen is heading to or last reached; null until its first path, and again
    /// once it leaves the garden (disabled into the pool).
    /// </summary>
    public Transform currentNode;

    public float speed = 1f;

    private bool isWalking;
    private bool pathFailed;

    // Speed the agent takes on once it reaches the node given to StartNewNode.
    private bool hasArrivalSpeed;
    private float arrivalSpeed;

    /// <summary>
    /// Heads to the given node at nodeSpeed; once there the agent's speed becomes arrivalSpeed.
    /// </summary>
    public void StartNewNode(Transform node, float nodeSpeed, float arrivalSpeed)
    {
        speed = nodeSpeed;
        hasArrivalSpeed = true;
        this.arrivalSpeed = arrivalSpeed;
        WalkTo(node);
    }

    /// <summary>
    /// Wanders at the current speed to a random garden target; without one, DestinationError is
    /// raised on the next fixed update.
    /// </summary>
    public void StartNewPath()
    {
        hasArrivalSpeed = false;
        Transform target = null;
        if (Garden.instance != null && Garden.instance.target != null)
        {
            target = Garden.instance.GetRandomTarget();
        }
        WalkTo(target);
    }

    /// <summary>
    /// Heads to the given node at the given speed whatever the agent was doing.
    /// </summary>
    public void ForcePath(Transform node, float speed)
    {
        this.speed = speed;
        hasArrivalSpeed = false;
        WalkTo(node);
    }

    /// <summary>
    /// Stands still where it is and forgets the path's subscribers.
    /// </summary>
    public void StopPath()
    {
        isWalking = false;
        pathFailed = false;
        hasArrivalSpeed = false;
        destinationReached = null;
        destinationError = null;
    }

    private void WalkTo(Transform node)
    {
        if (node == null)
        {
            isWalking = false;
            pathFailed = true;
            return;
        }
        currentNode = node;
        pathFailed = false;
        isWalking = true;
    }

    private void OnDisable()
    {
        StopPath();
        currentNode = null;
    }

    /// <summary>
    /// The state is settled before the events are raised, since their subscribers usually start the
    /// next path at once.
    /// </summary>
    private void FixedUpdate()
    {
        if (pathFailed)
        {
            pathFailed = false;
            if (destinationError != null)
                destinationError(this);
            return;
        }

        if (!isWalking)
            return;

        // The node was destroyed on the way (a world or room change).
        if (currentNode == null)
        {
            isWalking = false;
            if (destinationError != null)
                destinationError(this);
            return;
        }

        Vector3 position = transform.position;
        Vector3 destination = new Vector3(currentNode.position.x, currentNode.position.y, position.z);
        float distance = Vector2.Distance((Vector2)position, (Vector2)destination);
        float step = speed * Time.fixedDeltaTime;

        if (distance > step)
        {
            transform.position = Vector3.Lerp(position, destination, step / distance);
            return;
        }

        transform.position = destination;
        isWalking = false;
        if (hasArrivalSpeed)
        {
            hasArrivalSpeed = false;
            speed = arrivalSpeed;
        }
        if (destinationReached != null)
            destinationReached(this);
    }
}
