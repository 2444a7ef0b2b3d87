// Stand-in for Unity: the rendering, animation, camera, physics and legacy GUI components that the
// game's scripts name. Nothing is drawn or simulated; each keeps the state that the scripts set.
namespace UnityEngine
{
    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
        public readonly byte[] data;

        public Texture2D(int width, int height)
        {
            data = new byte[0];
        }

        internal Texture2D(byte[] data)
        {
            this.data = data;
        }
    }

    public class Sprite : Object
    {
    }

    public class Material : Object
    {
    }

    public class Mesh : Object
    {
        private Vector2[] uvs = new Vector2[0];

        public Vector2[] uv
        {
            get { return (Vector2[])uvs.Clone(); }
            set { uvs = (Vector2[])value.Clone(); }
        }
    }

    public class MeshFilter : Component
    {
        public Mesh mesh;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        private Material[] slots = new Material[0];

        public Material[] materials
        {
            get { return (Material[])slots.Clone(); }
            set { slots = (Material[])value.Clone(); }
        }
    }

    public class Animation : Behaviour
    {
        public bool isPlaying;

        public bool Play()
        {
            // Sets isPlaying and returns true even with no clip, unlike Unity, which returns false
            // when there is nothing to play.
            isPlaying = true;
            return true;
        }
    }

    public class Animator : Behaviour
    {
        public string playing;

        public void Play(string stateName)
        {
            playing = stateName;
        }
    }

    public struct Ray
    {
        public Vector3 origin;
        public Vector3 direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction;
        }
    }

    public struct RaycastHit
    {
        public Vector3 point;
    }

    // The ray leaves the camera towards the mouse position.
    public class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                GameObject camera = GameObject.FindGameObjectWithTag("MainCamera");
                return camera == null ? null : camera.GetComponent<Camera>();
            }
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            // The direction is the raw mouse x and y with z 1, neither projected through the
            // camera nor normalized, unlike Unity's ray.
            return new Ray(transform.position, new Vector3(position.x, position.y, 1));
        }
    }

    // No physics is simulated: a ray hits nothing.
    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            return false;
        }
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    public class ParticleEmitter : Component
    {
    }

    public class GUIText : Behaviour
    {
    }

    public class GUITexture : Behaviour
    {
    }
}
