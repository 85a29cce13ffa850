// Stand-ins for the store assets that the scripts use; not the assets themselves. Simple Waypoint System's
// splineMove (it moves nothing here), the standard image effects (nothing is rendered), the mini map, and
// DOTween's namespace, which the scripts only name.
using UnityEngine;

namespace SWS
{
    public class splineMove : MonoBehaviour
    {
        public void Pause() { Host.Print(name + " splineMove.Pause"); }
    }
}

namespace UnityStandardAssets.ImageEffects
{
    public class MotionBlur : MonoBehaviour { }

    public class ColorCorrectionCurves : MonoBehaviour
    {
        public float saturation = 1;
    }
}

namespace DG.Tweening { internal static class Namespace { } }

public class bl_MiniMap : MonoBehaviour
{
    public GameObject m_Target;
}
