using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts with nothing saved, loads scene "01" as the example does and drives it with
/// the example's commands.
/// </summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        PlayerPrefs.DeleteAll();
        Program.Begin();
    }

    // Saves a value and loads the scene again, as a restart does.
    protected static void LoadWith(params (string key, int value)[] saved)
    {
        foreach ((string key, int value) in saved) {
            PlayerPrefs.SetInt(key, value);
        }
        Program.Begin();
    }

    protected static void Run(params string[] commands)
    {
        foreach (string command in commands) {
            Program.Command(command);
        }
    }

    protected static dl Cube => GameObject.Find("dl").GetComponent<dl>();
    protected static Vector3 At(string name) => GameObject.Find(name).transform.position;
    protected static string Label(string name) => GameObject.Find(name).GetComponent<Text>().text;
    protected static GameObject[] Clones(string name) => Engine.Objects.Where(g => g.name == name + "(Clone)").ToArray();
    protected static int Effects() => Enumerable.Range(2, 4).Sum(n => Clones("earphoneeff" + n).Length);
    protected static GameObject[] Skins() => new[] { Cube.sk0, Cube.sk1, Cube.sk2, Cube.sk3 };

    protected static void Near(float x, float y, float z, Vector3 actual)
    {
        Assert.Equal(x, actual.x, 3);
        Assert.Equal(y, actual.y, 3);
        Assert.Equal(z, actual.z, 3);
    }
}
