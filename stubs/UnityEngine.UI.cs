// Stand-in for the engine's UI, event and scene namespaces: the members that src/ names, and the
// build settings (the scenes in build order, with the builders that the host registers).
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text { get; set; }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// The project's scenes in build order, Menu at 0 and CarParking_1 ... CarParking_20 at
    /// 1 ... 20, and the builder of each scene's objects, which the host registers by name. A
    /// scene with no builder loads empty.
    /// </summary>
    public static class BuildSettings
    {
        public static readonly List<string> scenes = new List<string> { "Menu" };
        public static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();

        static BuildSettings()
        {
            for (int level = 1; level <= 20; level++)
                scenes.Add("CarParking_" + level);
        }
    }
}
