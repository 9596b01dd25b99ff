using UnityEngine;

namespace LanlaVan.Utils
{
    /// <summary>
    /// Angles in the plane, in degrees counter-clockwise from the x axis.
    /// </summary>
    public static class PlaneUtils
    {
        /// <summary>
        /// Direction from one point to another: 0..360 when positive, else -180..180.
        /// </summary>
        public static float Angle(Vector2 from, Vector2 to, bool positive = true)
        {
            float angle = Mathf.Atan2(to.y - from.y, to.x - from.x) * Mathf.Rad2Deg;
            return positive && angle < 0 ? angle + 360 : angle;
        }

        /// <summary>
        /// The point at distance from origin in the direction angle.
        /// </summary>
        public static Vector2 AngleDistanceGetPoint(Vector2 origin, float angle, float distance)
        {
            float r = angle * Mathf.Deg2Rad;
            return origin + new Vector2(Mathf.Cos(r), Mathf.Sin(r)) * distance;
        }
    }
}
