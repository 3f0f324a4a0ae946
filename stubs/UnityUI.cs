// Stands in for Unity's scene loading, events, UI and TextMeshPro; nothing is drawn.
using System;
namespace UnityEngine.SceneManagement
{
    public record Scene(string name);
    public static class SceneManager
    {
        public static Action<string> build;
        static Scene active;
        public static Scene GetActiveScene() => active;
        public static void LoadScene(string name)
        {
            Engine.scene.Clear();
            active = new(name);
            // Builds the scene at once via build; Unity completes LoadScene only on the next
            // frame.
            build(name);
            foreach (var g in Engine.scene.ToArray()) g.SendMessage("Start");
        }
    }
}
namespace UnityEngine.Events
{
    public class UnityEvent
    {
        Action listeners;
        public void AddListener(Action listener) => listeners += listener;
        public void Invoke() => listeners?.Invoke();
    }
}
namespace UnityEngine.UI
{
    public class Button : MonoBehaviour { public Events.UnityEvent onClick = new(); }
}
namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.MonoBehaviour { public string text; }
}
