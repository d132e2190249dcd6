using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Does the host's part: loads a scene, runs frames with the keys a line names and prints the screen.
/// </summary>
public static class Game
{
    public static void Start(string scene)
    {
        Scenes.Register();
        SceneManager.LoadScene(scene);
        Engine.Frame(new KeyCode[0], false);
    }

    /// <summary>
    /// "D W 30" holds D and W for 30 frames, pressed in the first; a number alone waits. An unknown
    /// key skips the line. A line that loads a scene runs one more frame, with no key held, to show it.
    /// </summary>
    public static string Play(string line)
    {
        int frames = 1;
        List<KeyCode> keys = new List<KeyCode>();
        foreach (string word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
        {
            if (int.TryParse(word, out int count))
            {
                frames = count;
            }
            else if (Enum.TryParse(word, out KeyCode key) && Enum.IsDefined(key))
            {
                keys.Add(key);
            }
            else
            {
                Console.Error.WriteLine("Unknown key: " + word);
                return "";
            }
        }
        for (int frame = 0; frame < frames; frame++)
        {
            Engine.Frame(keys, frame == 0);
        }
        if (Engine.pending != null)
        {
            Engine.Frame(new KeyCode[0], false);
        }
        return Screen();
    }

    /// <summary>
    /// The scene's name, then each object that shows: a hitbox only while it is live.
    /// </summary>
    public static string Screen()
    {
        StringBuilder screen = new StringBuilder(Engine.scene + "\n");
        foreach (GameObject thing in Engine.objects)
        {
            Collider2D box = thing.GetComponent<Collider2D>();
            if (thing.GetComponents<Component>().Length == 1 || (box != null && !box.enabled))
            {
                continue;
            }
            Vector3 at = thing.transform.position;
            screen.Append("  " + thing.name + " (" + Number(at.x) + ", " + Number(at.y) + (at.z != 0 ? ", " + Number(at.z) : "") + ")");
            Renderer look = thing.GetComponent<Renderer>();
            if (look != null)
            {
                screen.Append(!look.enabled ? " hidden" : " " + (look as SpriteRenderer)?.sprite?.name);
            }
            Text text = thing.GetComponent<Text>();
            if (text != null)
            {
                screen.Append(" \"" + text.text + "\"");
            }
            if (thing.transform.localScale.x != 1)
            {
                screen.Append(" scale " + Number(thing.transform.localScale.x));
            }
            AudioSource music = thing.GetComponent<AudioSource>();
            if (music != null)
            {
                screen.Append(music.isPlaying ? " playing" : " paused");
            }
            screen.Append("\n");
        }
        return screen.ToString();
    }

    static string Number(float value)
    {
        return value.ToString("0.###", CultureInfo.InvariantCulture);
    }
}
