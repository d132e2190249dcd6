// Stands in for the Unity engine: renderers, sprites and the game's Resources folder.
using System;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    // Nothing is drawn here: the host prints what each renderer would show.
    public class Renderer : Behaviour
    {
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public class Sprite : Object
    {
    }

    public static class Resources
    {
        // One asset for each file in Resources/<path> beside the program, in name order.
        public static T[] LoadAll<T>(string path) where T : Object, new()
        {
            return Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources", path))
                .OrderBy(file => file, StringComparer.Ordinal)
                .Select(file => new T { name = Path.GetFileNameWithoutExtension(file) })
                .ToArray();
        }
    }
}
