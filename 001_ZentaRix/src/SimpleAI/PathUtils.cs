/*
 * Vertex comparison and horizontal turn-angle helpers.
 */
using System;
using UnityEngine;


namespace SimpleAI
{
    public static class PathUtils
    {
        public static bool AreVertsTheSame(Vector3 v1, Vector3 v2)
        {
            Vector3 v = v1 - v2;
            // True when the points lie within about 0.001 units of each other.
            return v.sqrMagnitude < 1.0000001e-06f;
        }

        #region CalcAngle        
        public static float CalcClockwiseAngle(Vector3 dir1, Vector3 dir2)
        {
            dir1.y = 0;
            dir2.y = 0;
            dir1.Normalize();
            dir2.Normalize();

            Vector3 dirNormal = Vector3.Cross(dir1, Vector3.up);
            dirNormal.Normalize();

            // dirNormal points to the left of dir1, so a positive dot puts dir2 on the left.
            // Example: dir1 forward and dir2 right gives π/2; dir2 left gives 3π/2.
            float dirDot = Vector3.Dot(dir2, dirNormal);
            float angle = 0f;

            float dirDot1 = Vector3.Dot(dir1, dir2);

            //顺时针
            if (dirDot > 0)
                angle = 2 * Mathf.PI - Mathf.Acos(dirDot1);
            else angle = Mathf.Acos(dirDot1); //这里顺时针和逆时针的效果居然一样~~

            return angle;
        }
        #endregion
    } //class
}
