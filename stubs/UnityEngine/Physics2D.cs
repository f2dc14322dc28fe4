// Stand-in for the Unity engine's 2D physics types: not the engine. Bodies move by their velocity,
// forces and impulses change it; there is no gravity, collision detection or joint solver: the
// host's part delivers contacts and sets what a joint reports.
namespace UnityEngine
{
    public enum ForceMode2D { Force, Impulse }

    public enum RigidbodyConstraints2D { None, FreezeAll }

    public class Rigidbody2D : Component
    {
        private Vector2 force;

        public Vector2 velocity;

        public float mass = 1;

        public float rotation;

        public float angularVelocity;

        public float drag;

        public RigidbodyConstraints2D constraints;

        public Vector2 position
        {
            get { return transform.position; }
            set { transform.position = new Vector3(value.x, value.y, transform.position.z); }
        }

        public void AddForce(Vector2 force, ForceMode2D mode = ForceMode2D.Force)
        {
            if (mode == ForceMode2D.Impulse)
            {
                velocity += force * (1 / mass);
            }
            else
            {
                this.force += force;
            }
        }

        internal void Simulate(float deltaTime)
        {
            velocity += force * (deltaTime / mass);
            force = Vector2.zero;
            position += velocity * deltaTime;
            rotation += angularVelocity * deltaTime;
        }
    }

    public class Collider2D : Behaviour
    {
    }

    public struct ContactPoint2D
    {
        public Vector2 point;
    }

    public class Collision2D
    {
        public Rigidbody2D rigidbody;

        public ContactPoint2D[] contacts;
    }

    public struct JointMotor2D
    {
        public float motorSpeed;

        public float maxMotorTorque;
    }

    public class Joint2D : Behaviour
    {
        public float breakForce = float.PositiveInfinity;
    }

    public class HingeJoint2D : Joint2D
    {
        public Vector2 reactionForce;

        public bool useMotor;
    }

    public class SliderJoint2D : Joint2D
    {
        public JointMotor2D motor;

        public float jointTranslation;
    }
}
