/*
 * Reads commands from standard input and turns each into engine frames. Begin registers and loads
 * scene "01", Command maps each line to zero or more frames, and State prints a snapshot on "show"
 * and once more when input ends. Input, contacts and clicks run as Engine.Frame's host step, after
 * new behaviours start and before the updates, so scripts see them in that same frame.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part: loads scene "01", runs one frame for each command read from standard input,
/// and prints the state on "show" and at the end of the input.
/// </summary>
public static class Program
{
    public static void Main()
    {
        // Makes float parsing and the interpolated numbers in State use '.' whatever the machine's
        // locale.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Begin();
        string line;
        while ((line = Console.ReadLine()) != null) {
            Command(line);
        }
        Console.Write(State());
    }

    public static void Begin()
    {
        Engine.Register("01", Scene01.Build);
        Engine.Load("01");
    }

    public static void Command(string line)
    {
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // An empty or all-space line has no words and runs one plain frame.
        switch (w.Length == 0 ? "" : w[0]) {
            case "":
                Engine.Frame();
                break;
            case "wait":
                // "wait 3" runs three frames; a count of zero or less runs none, and a missing or
                // non-numeric count throws.
                for (int n = int.Parse(w[1]); n > 0; n--) {
                    Engine.Frame();
                }
                break;
            case "tap":
                // Input.Clear at the end of each frame drops the press, so it lasts exactly this
                // one frame.
                Engine.Frame(() => Input.PressMouseButton(0));
                break;
            case "key":
                // Key names match case-insensitively, so "key space" gives KeyCode.Space; an
                // unknown name throws.
                Engine.Frame(() => Input.PressKey(Enum.Parse<KeyCode>(w[1], true)));
                break;
            case "mouse":
                Engine.Frame(() => {
                    Input.SetAxis("Mouse X", float.Parse(w[1], CultureInfo.InvariantCulture));
                    Input.SetAxis("Mouse Y", float.Parse(w[2], CultureInfo.InvariantCulture));
                });
                break;
            case "enter":
            case "stay":
            case "exit":
                // The word becomes the message suffix: "exit" gives "Exit", so Contact sends
                // OnTriggerExit or OnCollisionExit.
                Engine.Frame(() => Contact(w[1], char.ToUpper(w[0][0]) + w[0].Substring(1)));
                break;
            case "click":
                // Find skips inactive objects and returns null for unknown names, so clicking such
                // a button throws.
                Engine.Frame(() => GameObject.Find(w[1]).GetComponent<Button>().onClick.Invoke());
                break;
            case "show":
                Console.Write(State());
                break;
            default:
                Console.WriteLine("unknown command: " + line);
                break;
        }
    }

    // The cube's contact with the named object, sent to both: OnTrigger* when that object's
    // collider is a trigger, else OnCollision*.
    static void Contact(string name, string phase)
    {
        Collider cube = GameObject.Find("dl").GetComponent<Collider>();
        Collider other = GameObject.Find(name).GetComponent<Collider>();
        string message = (other.isTrigger ? "OnTrigger" : "OnCollision") + phase;
        // Trigger handlers get the other Collider itself, and collision handlers get a Collision
        // wrapping it.
        cube.gameObject.SendMessage(message, other.isTrigger ? other : new Collision(other));
        other.gameObject.SendMessage(message, other.isTrigger ? cube : new Collision(cube));
    }

    public static string State()
    {
        StringBuilder s = new StringBuilder();
        dl d = GameObject.Find("dl").GetComponent<dl>();
        s.AppendLine("frame " + Engine.frameCount);
        s.AppendLine($"dl alive={d.alive} start={d.start} direction={d.direction} onground={d.onground} landed={d.landed} turning={d.turning} dia={d.dia} cr={d.cr} skin={d.skin} wasat={d.wasat} yourbest={d.yourbest} delays={d.delays}");
        s.AppendLine("saved " + string.Join(" ", PlayerPrefs.All.Select(p => p.Key + "=" + p.Value)));
        // GroupBy keeps the order of first creation, so three active "road(Clone)" objects print
        // once as "road(Clone) x3".
        foreach (IGrouping<string, GameObject> same in Engine.Objects.Where(g => g.activeInHierarchy).GroupBy(g => g.name)) {
            // Creation order puts the newest last, so its transform is the one shown.
            GameObject g = same.Last();
            Transform t = g.transform;
            s.Append(same.Count() > 1 ? g.name + " x" + same.Count() : g.name);
            s.Append($" at {t.position} rot {t.eulerAngles} scale {t.localScale}");
            if (g.GetComponent<Text>() is Text text) {
                s.Append($" text \"{text.text}\"");
            }
            if (g.GetComponent<CanvasGroup>() is CanvasGroup group) {
                s.Append($" interactable={group.interactable} alpha={group.alpha.ToString("F2", CultureInfo.InvariantCulture)}");
            }
            if (g.GetComponent<AudioSource>() is AudioSource audio) {
                s.Append($" audio={(audio.enabled ? "on" : "off")} clip={audio.clip?.name ?? "none"}");
            }
            if (g.GetComponent<Light>() is Light light) {
                s.Append($" light={(light.enabled ? "on" : "off")}");
            }
            if (t is RectTransform rect) {
                s.Append($" size {rect.sizeDelta}");
            }
            s.AppendLine();
        }
        return s.ToString();
    }
}
