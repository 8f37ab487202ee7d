/*
 * Checks the edge cases that the JobTests behaviours rest on, using the same SceneTest helpers:
 * the progress ranges that pick each checkpoint and song, the best only rising, the death effect
 * per skin, the exact key sum, the turn-line effect, orbit pitch wrapping, and replay2 with
 * nothing saved.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The rules and branches the jobs rest on.
/// </summary>
public class RuleTests : SceneTest
{
    [Fact]
    public void CheckpointAndSongFollowTheSavedProgress()
    {
        (int wasat, float x, float z, string song)[] cases = {
            (25, 0, 0, null), (26, 136.9f, 166.16f, "song1"), (59, 136.9f, 166.16f, "song1"),
            (60, 323.2f, 387.26f, "song2"), (99, 323.2f, 387.26f, "song2"), (100, 544.23f, 622.5f, "song3"),
            (2000, 544.23f, 622.5f, "song3"), (2001, 0, 0, null),
        };
        // Each case reloads with a saved wasat and pins the edges of a range. 25 and 2001 give the
        // origin with no clip, 26 to 59 the first checkpoint, 60 to 99 the second, and 100 to 2000
        // the third.
        foreach ((int wasat, float x, float z, string song) in cases) {
            LoadWith(("wasat", wasat));
            Run("");
            Near(x, 0.5f, z, At("dl"));
            Assert.Equal(song, GameObject.Find("dl").GetComponent<AudioSource>().clip?.name);
        }
    }

    [Fact]
    public void WallRaisesTheBestOnlyWhenHigher()
    {
        // A wall score of 26 under a saved best of 90 leaves the best at 90, both in the field and
        // in prefs.
        LoadWith(("wasat", 30), ("yourbest", 90));
        Run("tap", "enter wall");
        Assert.Equal(26, Cube.wasat);
        Assert.Equal(90, Cube.yourbest);
        Assert.Equal(90, PlayerPrefs.GetInt("yourbest"));
    }

    [Fact]
    public void DeathEffectFollowsTheSkin()
    {
        // Skin 2 spawns a dieff2 clone instead of activating dieff1.
        LoadWith(("skins", 2));
        Run("tap", "enter wall");
        Assert.Single(Clones("dieff2"));
        Assert.False(Cube.dieff1.activeInHierarchy);
    }

    [Fact]
    public void SecretShowsOnlyAtExactly372AndNeverPastIt()
    {
        // Three G keys stay under the sum and a fourth reaches it. One more key goes past it and
        // hides the secret again.
        Run("key G", "key G", "key G");
        Assert.False(Cube.tt.activeInHierarchy);
        Run("key G", "");
        Assert.True(Cube.tt.activeInHierarchy);
        Run("key S", "wait 5");
        Assert.False(Cube.tt.activeInHierarchy);
    }

    [Fact]
    public void TurnLineWithTheHeadphoneSkinSpawnsAnEffect()
    {
        LoadWith(("skins", 1));
        Run("", "enter turnline");
        Assert.Equal(1, Effects());
    }

    [Fact]
    public void OrbitPitchWrapsOneTurnThenClamps()
    {
        Transform orbit = GameObject.Find("orbitcam").transform;
        // From the starting pitch, a -160 move gives 24 and a following +200 move gives 340.
        Run("mouse 0 -160");
        Assert.Equal(24, orbit.eulerAngles.x, 3);
        Run("mouse 0 200");
        Assert.Equal(340, orbit.eulerAngles.x, 3);
    }

    [Fact]
    public void Replay2WithoutACheckpointStillReloads()
    {
        GameObject first = GameObject.Find("dl");
        Run("click replay2", "");
        Assert.NotSame(first, GameObject.Find("dl"));
    }
}
