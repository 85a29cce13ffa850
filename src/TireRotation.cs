/*
 * Spins a wheel mesh about its local X axis, at the fixed SpeedOfTireRot rpm while OnWayPoint is
 * set, otherwise at the WheelCollider's measured rpm.
 */
using UnityEngine;

public class TireRotation : MonoBehaviour
{
    public WheelCollider Wheel;
    public bool OnWayPoint;
    public float SpeedOfTireRot = 150;
    void Start()
    {
    }
    public void StopWayPoint()
    {
        OnWayPoint = false;
    }
    void Update()
    {
        if (OnWayPoint)
        {
            // rpm / 60 * 360 gives degrees per second: 150 rpm is 900 degrees per second, or 18
            // degrees in a 0.02 s frame.
            transform.Rotate(SpeedOfTireRot / 60 * 360 * Time.deltaTime, 0, 0);
        }
        else
        {
            transform.Rotate(Wheel.rpm / 60 * 360 * Time.deltaTime, 0, 0);
        }
    }
}
