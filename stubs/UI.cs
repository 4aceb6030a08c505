// Stand-in for Unity's UI, event, scene, video and audio-mixer namespaces: only the members the
// scripts call and the tests read. It is not Unity.
namespace UnityEngine.UI
{
    public class AspectRatioFitter : Behaviour
    {
        public enum AspectMode
        {
            None, WidthControlsHeight, HeightControlsWidth
        }

        public AspectMode aspectMode { get; set; }
    }

    /// <summary>
    /// Has no onClick event, which Unity's Button carries.
    /// </summary>
    public class Button : Behaviour
    {
    }

    public class Image : Behaviour
    {
        public Sprite sprite { get; set; }

        public Color color { get; set; } = new Color(1f, 1f, 1f, 1f);

        public bool raycastTarget { get; set; } = true;
    }

    public class Text : Behaviour
    {
        public string text { get; set; } = "";
    }

    public class Slider : Behaviour
    {
        private float current;

        /// <summary>
        /// Always clamps to 0..1, whereas Unity clamps to minValue..maxValue, which default to 0
        /// and 1 and do not exist here.
        /// </summary>
        public float value
        {
            get { return current; }
            set { current = System.Math.Clamp(value, 0f, 1f); }
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
    }

    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public interface IPointerEnterHandler
    {
        void OnPointerEnter(PointerEventData eventData);
    }

    public interface IPointerExitHandler
    {
        void OnPointerExit(PointerEventData eventData);
    }

    public interface IDragHandler
    {
        void OnDrag(PointerEventData eventData);
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    /// <summary>
    /// There are no scene files: loading one records its name as the active scene.
    /// </summary>
    public static class SceneManager
    {
        private static Scene active;

        public static void LoadScene(string sceneName)
        {
            active = new Scene { name = sceneName };
        }

        public static Scene GetActiveScene()
        {
            return active;
        }
    }
}

namespace UnityEngine.Video
{
    public class VideoClip : Object
    {
        public double length { get; set; }
    }

    public class VideoPlayer : Behaviour
    {
        public VideoClip clip { get; set; }
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixer : Object
    {
    }
}
