// Stand-in for the Unity engine: the built-in components and assets that the scripts touch. They
// hold their values; nothing is rendered, no sound is output and no physics is simulated.
namespace UnityEngine
{
    public class Material : Object { }

    public class AudioClip : Object { }

    public class Light : Behaviour
    {
        public Color color = Color.white;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material;
    }

    public class MeshRenderer : Renderer { }

    public class SpriteRenderer : Renderer
    {
        public Color color = Color.white;
    }

    public class ParticleSystem : Component
    {
        public Color startColor = Color.white;
    }

    public class ParticleSystemRenderer : Renderer { }

    /// <summary>A clip played is logged as "OBJECT plays CLIP".</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;

        public void Play() => Debug.Log(name + " plays " + clip?.name);

        public void PlayOneShot(AudioClip oneShot) => Debug.Log(name + " plays " + oneShot?.name);
    }

    public enum RigidbodyConstraints2D { None = 0, FreezeAll = 7 }

    public class Rigidbody2D : Component
    {
        public float gravityScale = 1f;
        public RigidbodyConstraints2D constraints;
        public Vector2 velocity;
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
    }

    public class BoxCollider2D : Collider2D { }

    public class CircleCollider2D : Collider2D { }

    public class Collision2D
    {
        public GameObject gameObject;
        public Collider2D collider;
    }
}
