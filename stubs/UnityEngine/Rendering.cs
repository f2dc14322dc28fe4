// Stand-in for the Unity engine's cameras, renderers, particles and script attributes: not the
// engine; nothing is drawn, the components keep what the scripts set.
using System;
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;

        public static Camera main
        {
            get { return Object.FindObjectsOfType<Camera>().FirstOrDefault(c => c.enabled); }
        }

        /// <summary>An orthographic camera's view: the screen's height spans twice its size.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float unitsPerPixel = 2 * orthographicSize / Screen.height;
            return transform.position + unitsPerPixel * new Vector3(position.x - Screen.width / 2f, position.y - Screen.height / 2f, 0);
        }
    }

    public class Canvas : Behaviour
    {
        public Camera worldCamera;
    }

    public class SpriteRenderer : Component
    {
        public Color color = Color.white;
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public class WaitForSecondsRealtime
    {
        internal readonly float waitTime;

        public WaitForSecondsRealtime(float time)
        {
            waitTime = time;
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public readonly Type type;

        public RequireComponent(Type requiredComponent)
        {
            type = requiredComponent;
        }
    }

    public class ExecuteInEditMode : Attribute
    {
    }

    public class SerializeField : Attribute
    {
    }
}
