// Stand-in for the Unity engine: UI components, scene loading, and the namespaces the scripts
// import without using a type of.
namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic { }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The scene is loaded at the end of the frame.</summary>
        public static void LoadScene(int sceneBuildIndex) => Host.sceneToLoad = sceneBuildIndex;
    }
}

namespace UnityEngine.EventSystems { }

namespace UnityEngine.Events { }
