// Stand-in for the ProCamera2D asset: the camera does not move; it keeps the transforms it follows.
using System.Collections.Generic;
using UnityEngine;

namespace Com.LuisPedroFonseca.ProCamera2D
{
    public class ProCamera2D : MonoBehaviour
    {
        public readonly List<Transform> CameraTargets = new List<Transform>();

        public void AddCameraTarget(Transform targetTransform)
        {
            CameraTargets.Add(targetTransform);
        }

        public void RemoveCameraTarget(Transform targetTransform, float duration)
        {
            CameraTargets.Remove(targetTransform);
        }

        public void RemoveAllCameraTargets(float duration)
        {
            CameraTargets.Clear();
        }
    }
}
