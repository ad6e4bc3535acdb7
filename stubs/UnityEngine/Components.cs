// Stand-in for the Unity engine's built-in components (UnityEngine): they keep their state and
// draw, play or simulate nothing; the host's `show` prints that state.
namespace UnityEngine
{
    public class Sprite : Object
    {
    }

    public class RuntimeAnimatorController : Object
    {
    }

    public class SpriteRenderer : Behaviour
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1, 1);
        public int sortingOrder;
    }

    public class Collider : Behaviour
    {
        public bool isTrigger;
    }

    // 1 x 1, scaled by its object, around the object's position.
    public class BoxCollider : Collider
    {
    }

    public class AudioSource : Behaviour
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

    public class Animator : Behaviour
    {
        public RuntimeAnimatorController runtimeAnimatorController;
    }

    public class ParticleSystem : Component
    {
        internal bool playing;

        public void Play()
        {
            playing = true;
        }

        public void Stop()
        {
            playing = false;
        }
    }

    // The screen is measured in world units.
    public class Camera : Behaviour
    {
        public static Camera main { get; } = new Camera();

        public float aspect;

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return position;
        }
    }
}
