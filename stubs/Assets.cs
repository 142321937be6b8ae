// Stand-ins for two store assets: DOTween, of which only the namespace DG.Tweening is used, and the Simple Waypoint
// System's splineMove, the component that would move Cam4Story along its path; here it moves nothing.
namespace DG.Tweening { }

namespace SWS
{
    public class splineMove : UnityEngine.MonoBehaviour { }
}
