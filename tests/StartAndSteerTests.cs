using UnityEngine;
using Xunit;

public class StartAndSteerTests : SceneTest
{
    [Fact]
    public void FirstTapStartsAndEachTapOnTheGroundTurns()
    {
        Run("tap");
        Assert.True(Cube.start);
        Assert.True(GameObject.Find("dl").GetComponent<AudioSource>().enabled);
        Vector3 p = At("dl");
        Run("");
        Near(p.x + 0.25996f, p.y, p.z, At("dl"));

        Run("tap", "");
        p = At("dl");
        Run("");
        Near(p.x, p.y, p.z + 0.25996f, At("dl"));

        Run("exit ground", "tap");
        Assert.False(Cube.direction);
    }
}
