// Stand-in for Unity's NavMeshAgent, not Unity itself: with no navigation mesh, each frame it walks
// its transform straight towards destination at its speed.
namespace UnityEngine.AI
{
    public class NavMeshAgent : MonoBehaviour
    {
        const float speed = 3.5f;
        public Vector3 destination;

        void Update()
        {
            Vector3 way = destination - transform.position;
            float step = speed * Time.deltaTime;
            transform.position = way.magnitude <= step ? destination : transform.position + way * (step / way.magnitude);
        }
    }
}
