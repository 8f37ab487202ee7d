/*
 * Drives the level scene through the SceneTest helpers, with one test for each behaviour of the
 * level: tapping and turning, landing, wall and end deaths with saved progress, restarts, skins,
 * delay, labels, the secret keys, turn lines, cameras, road laying, pickups, scenery, leaves,
 * bubbles and the menu handlers. Each test starts with empty prefs from the base constructor. It
 * may seed saved ints with LoadWith, which reloads the scene, and then sends command strings
 * through Run. Results are read from the dl component (Cube), object positions (At), UI text
 * (Label) and spawned clones.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// One test for each job of the level.
/// </summary>
public class JobTests : SceneTest
{
    [Fact]
    public void FirstTapStartsAndEachTapOnTheGroundTurns()
    {
        // The first tap sets start and enables the cube's audio. After one empty command the cube
        // has moved 0.25996 along x with z unchanged. After a second tap it moves the same amount
        // along z with x unchanged, so a tap on the ground swaps the axis.
        Run("tap");
        Assert.True(Cube.start);
        Assert.True(GameObject.Find("dl").GetComponent<AudioSource>().enabled);
        Vector3 p = At("dl");
        Run("");
        Assert.Equal(0.25996f, At("dl").x - p.x, 5);
        Assert.Equal(p.z, At("dl").z);

        Run("tap", "");
        p = At("dl");
        Run("");
        Assert.Equal(0.25996f, At("dl").z - p.z, 5);
        Assert.Equal(p.x, At("dl").x);

        // After leaving the ground, a tap is checked to leave direction false.
        Run("exit ground", "tap");
        Assert.False(Cube.direction);
    }

    [Fact]
    public void LandingSpawnsAnEffectAndStartsATailSegment()
    {
        // After the cube leaves the ground, landed stays false until it enters the ground again,
        // and the next empty command clears it.
        Run("tap", "wait 5", "exit ground");
        Assert.False(Cube.landed);
        Run("enter ground");
        Assert.True(Cube.landed);
        // The single landing effect is placed at the cube's x, and a second defaulttail clone
        // shows that a new tail segment has begun.
        Assert.Equal(At("dl").x, Assert.Single(Clones("landeff")).transform.position.x);
        Assert.Equal(2, Clones("defaulttail").Length);
        Run("");
        Assert.False(Cube.landed);
    }

    [Fact]
    public void WallEndsTheRunWithItsProgress()
    {
        // A saved progress of 30 is loaded, but the wall replaces it with this run's value even
        // though that value is lower.
        LoadWith(("wasat", 30));
        Run("tap", "wait 10", "enter wall");
        Vector3 p = At("dl");
        Assert.False(Cube.alive);
        Assert.Equal(26, Cube.wasat);
        // Progress is (x + z) * 100 / 1156, truncated by the int cast, and after ten waits it
        // comes to 26.
        Assert.Equal((int)((p.x + p.z) * 100 / 1156), Cube.wasat);
        Assert.Equal(26, PlayerPrefs.GetInt("wasat"));
        Assert.Equal(26, PlayerPrefs.GetInt("yourbest"));
        Assert.Equal("26%", Label("bfb"));
        // At 26 the bar is 104 wide, four per percent, and its x of 52 is half that width.
        Assert.Equal(104, Cube.bar2.GetComponent<RectTransform>().sizeDelta.x);
        Assert.Equal(52, At("bar2").x);
        Assert.True(GameObject.Find("mcamera").GetComponent<AudioSource>().enabled);
        Near(p.x, p.y, p.z, At("dieff1"));
        Assert.Empty(Clones("dieff2"));
        CanvasGroup canvas = Cube.canv.GetComponent<CanvasGroup>();
        Assert.True(canvas.interactable);
        // One empty command after death brings the canvas alpha to 0.02, while the dead cube stays
        // where it hit.
        Run("");
        Assert.Equal(0.02f, canvas.alpha, 4);
        Near(p.x, p.y, p.z, At("dl"));
        // Another wall hit and an end hit after death leave the bar at 52.
        Run("exit wall", "enter wall", "enter end");
        Assert.Equal(52, At("bar2").x);
    }

    [Fact]
    public void EndSavesProgressAndOverwritesTheBest()
    {
        // A saved best of 90 shows that the end overwrites the best even when the new value is
        // lower.
        LoadWith(("yourbest", 90));
        Run("tap", "wait 100", "enter end");
        Assert.False(Cube.alive);
        Assert.Equal(2, Cube.wasat);
        Assert.Equal(2, PlayerPrefs.GetInt("wasat"));
        Assert.Equal(2, PlayerPrefs.GetInt("yourbest"));
        Assert.Equal(2, Cube.yourbest);
    }

    [Fact]
    public void RestartsReloadFromTheCheckpointOrTheBeginning()
    {
        // With saved progress 30 and delay 3, clicking r2 and running one empty command replaces
        // the dl object.
        LoadWith(("wasat", 30), ("delays", 3));
        GameObject first = GameObject.Find("dl");
        Run("click r2", "");
        Assert.NotSame(first, GameObject.Find("dl"));
        // RuleTests places the undelayed cube at x 136.9 for this progress, so delay 3 adds 0.3 to
        // x.
        Near(137.2f, 0.5f, 166.16f, At("dl"));
        Assert.Equal("song1", GameObject.Find("dl").GetComponent<AudioSource>().clip.name);

        // r1 sets saved progress to 0, so the reload starts at the beginning with no clip, still
        // 0.3 along x because of delay 3.
        Run("click r1", "");
        Assert.Equal(0, PlayerPrefs.GetInt("wasat"));
        Near(0.3f, 0.5f, 0, At("dl"));
        Assert.Null(GameObject.Find("dl").GetComponent<AudioSource>().clip);
    }

    [Fact]
    public void SkinButtonShowsAndSavesOneRandomSkin()
    {
        // The labels are indexed by skin number 0 to 3, in the same order as sk0 to sk3.
        string[] names = { "Skin:default", "Skin:headphone", "Skin:light", "Skin:domino" };
        Run("click sknb");
        int skin = Cube.skin;
        Assert.Equal(skin, PlayerPrefs.GetInt("skins"));
        Assert.Same(Skins()[skin], Assert.Single(Skins(), s => s.activeInHierarchy));
        Assert.Equal(names[skin], Label("sknt"));

        // After a reload the skin read back from prefs is the same, and the same single skin is
        // shown.
        Run("click r2", "");
        Assert.Equal(skin, Cube.skin);
        Assert.Same(Skins()[skin], Assert.Single(Skins(), s => s.activeInHierarchy));
    }

    [Fact]
    public void DelayButtonsChangeTheDelayAndTheStart()
    {
        // Starting with nothing saved, two dljian clicks and one dljia click leave delays at 1.
        Run("click dljian", "click dljian", "click dljia");
        Assert.Equal(1, Cube.delays);
        Assert.Equal(1, PlayerPrefs.GetInt("delays"));
        Assert.Equal("Delay: 1", Label("dly"));
        Run("click r2", "");
        // With delay 1 the restart puts the cube at x 0.1 instead of 0.
        Near(0.1f, 0.5f, 0, At("dl"));
    }

    [Fact]
    public void LabelsFollowTheFields()
    {
        // Every label is built from a loaded value: skin 3 gives domino, and the diamond count
        // starts at 0 of 10.
        LoadWith(("wasat", 40), ("yourbest", 55), ("delays", 2), ("skins", 3));
        Run("");
        Assert.Equal("40%", Label("bfb"));
        Assert.Equal("Your Best: 55%", Label("yb"));
        Assert.Equal("Skin:domino", Label("sknt"));
        Assert.Equal("Delay: 2", Label("dly"));
        Assert.Equal("0/10", Label("dianums"));
    }

    [Fact]
    public void SecretShowsWhenTheKeysSumTo372()
    {
        Run("key P", "key E", "key G", "key A", "key S");
        Assert.False(Cube.tt.activeInHierarchy);
        Run("key I");
        Assert.True(Cube.tt.activeInHierarchy);
    }

    [Fact]
    public void TurnLineTurnsJustAfterEntering()
    {
        // Entering the turn line sets turning and direction at once. The following empty command
        // clears direction, and leaving the line clears turning.
        Run("tap", "wait 3", "enter turnline");
        Assert.True(Cube.turning);
        Assert.True(Cube.direction);
        Run("");
        Assert.False(Cube.direction);
        Run("exit turnline");
        Assert.False(Cube.turning);
    }

    [Fact]
    public void HeadphoneSkinSpawnsAnEffectEachTapAndFacesTheWay()
    {
        // With skin 1, each tap spawns one earphoneeff clone, which Effects counts over numbers 2
        // to 5. The earphone's local yaw is 90 on one axis and 0 on the other.
        LoadWith(("skins", 1));
        Run("tap");
        Transform earphone = GameObject.Find("dl/earphoneskin/earphone").transform;
        Assert.Equal(1, Effects());
        Assert.Equal(90, earphone.localEulerAngles.y, 3);
        Run("wait 3", "tap");
        Assert.Equal(2, Effects());
        Assert.Equal(At("dl").x, Engine.Objects.Last(g => g.name.StartsWith("earphoneeff")).transform.position.x);
        Assert.Equal(0, earphone.localEulerAngles.y, 3);
    }

    [Fact]
    public void TailSpansFromTheLastTapAndDominoesDropBehind()
    {
        // After a single tap at the origin the tail is x + 1 long and centred at x / 2, so it
        // covers the path from the tap to the cube.
        Run("tap", "wait 10");
        Transform tail = Cube.sk0.GetComponent<defaulttail>().i.transform;
        float x = At("dl").x;
        Assert.Equal(x + 1, tail.localScale.x, 3);
        Assert.Equal(x / 2, tail.position.x, 3);

        // With skin 3, four waits leave five duomino1 clones, the last one 0.55 behind the cube on
        // x at height 0.5.
        LoadWith(("skins", 3));
        Run("tap", "wait 4");
        Assert.Equal(5, Clones("duomino1").Length);
        Near(At("dl").x - 0.55f, 0.5f, 0, Clones("duomino1").Last().transform.position);
    }

    [Fact]
    public void CamerasEaseSwitchAndOrbit()
    {
        Run("tap", "wait 3");
        Vector3 camera = At("mcamera");
        Run("");
        Vector3 target = At("camtarget");
        // On each step the main camera moves 4% of the way toward camtarget on x, with y and z
        // held.
        Near(camera.x + (target.x - camera.x) * 0.04f, camera.y, camera.z, At("mcamera"));

        // The camswitch trigger retargets the main camera to camtarget2 and sets both of its
        // speeds to 1.
        Run("enter camswitch");
        maincamera main = GameObject.Find("mcamera").GetComponent<maincamera>();
        Assert.Same(GameObject.Find("camtarget2"), main.target);
        Assert.Equal(1, main.speedp);
        Assert.Equal(1, main.speedr);

        // A mouse move of 10, -100 leaves the orbit camera at pitch 80 and yaw 50. Its height is
        // the cube's y plus 10 · sin 80°, so it sits 10 units out.
        Run("mouse 10 -100");
        Transform orbit = GameObject.Find("orbitcam").transform;
        Assert.Equal(80, orbit.eulerAngles.x, 3);
        Assert.Equal(50, orbit.eulerAngles.y, 3);
        Assert.Equal(At("dl").y + 10 * Mathf.Sin(80 * Mathf.Deg2Rad), orbit.position.y, 3);
    }

    [Fact]
    public void RoadLaysOneSegmentAFrame()
    {
        // The first empty command lays one road, and 300 waits later there are 259 roads and 259
        // corners.
        Run("");
        Assert.Single(Clones("road"));
        Run("wait 300");
        GameObject[] roads = Clones("road"), corners = Clones("corner");
        Assert.Equal(259, roads.Length);
        Assert.Equal(259, corners.Length);
        // Corners alternate axes: the first is 13.4 along x and the next 16.08 further along z.
        // Each road sits at the middle of its leg (6.7 and 8.04), 0.5 down, and 14.4 long, which
        // is 13.4 + 1.
        Near(13.4f, 0, 0, corners[0].transform.position);
        Near(13.4f, 0, 16.08f, corners[1].transform.position);
        Near(6.7f, -0.5f, 0, roads[0].transform.position);
        Near(14.4f, 1, 1, roads[0].transform.localScale);
        Near(13.4f, -0.5f, 8.04f, roads[1].transform.position);
    }

    [Fact]
    public void DiamondAndCrownAreTakenOnce()
    {
        // Forty waits reach both the diamond and the crown. The count and label go to 1/10, the
        // diamond's light turns on and the crown gains a haloo child.
        Run("tap", "wait 40");
        Assert.Equal(1, Cube.dia);
        Assert.Equal("1/10", Label("dianums"));
        Assert.True(GameObject.Find("diamond").GetComponent<Light>().enabled);
        Assert.Equal(1, Cube.cr);
        Assert.NotNull(GameObject.Find("crown/haloo"));
        Vector3 diamond = At("diamond");

        // After 300 more waits both counts are still 1, so neither item is taken twice. The
        // diamond has moved, crowntarget2 sits at 9, 0.2, 5 and the crown ends below 0.
        Run("wait 300");
        Assert.Equal(1, Cube.dia);
        Assert.Equal(1, Cube.cr);
        Assert.NotEqual(diamond, At("diamond"));
        Near(9, 0.2f, 5, At("crowntarget2"));
        Assert.True(At("crown").y < 0);
    }

    [Fact]
    public void SceneryRisesAsTheCubeComes()
    {
        // On the first tap block, cubes and greenwall are flat, lasts is at -2, both pyramids are
        // at x 50 and the tree's yaw is a whole number of degrees.
        Run("tap");
        Assert.Equal(0, GameObject.Find("block").transform.localScale.y);
        Assert.Equal(0, GameObject.Find("cubes").transform.localScale.y);
        Assert.Equal(0, GameObject.Find("greenwall").transform.localScale.y);
        Assert.Equal(-2, At("lasts").y);
        Assert.Equal(50, At("pyramid1").x);
        Assert.Equal(50, At("pyramid2").x);
        float yaw = GameObject.Find("tree").transform.localEulerAngles.y;
        Assert.Equal(Math.Round(yaw), yaw, 3);

        // After 120 waits block and cubes are about 4 high and the pyramids have moved 2 apart
        // each way. After 200, greenwall settles at 1 and lasts reaches 0.
        Run("wait 120");
        Assert.Equal(4, GameObject.Find("block").transform.localScale.y, 3);
        Assert.InRange(GameObject.Find("cubes").transform.localScale.y, 4, 4.1f);
        Assert.Equal(2.8888888f, GameObject.Find("greenwall").transform.localScale.y);
        Assert.Equal(52, At("pyramid1").x, 3);
        Assert.Equal(48, At("pyramid2").x, 3);

        Run("wait 80");
        Assert.Equal(1, GameObject.Find("greenwall").transform.localScale.y);
        Assert.Equal(0, At("lasts").y, 3);
    }

    [Fact]
    public void LeavesFallOnceAndDrift()
    {
        // After 149 waits there is one leaves clone. Fifty more waits move both leaf children
        // without spawning a second clone.
        Run("tap", "wait 149");
        Assert.Single(Clones("leaves"));
        Vector3 left = At("leaves(Clone)/leafl"), right = At("leaves(Clone)/leafr");
        Run("wait 50");
        Assert.Single(Clones("leaves"));
        Assert.NotEqual(left, At("leaves(Clone)/leafl"));
        Assert.NotEqual(right, At("leaves(Clone)/leafr"));
    }

    [Fact]
    public void BubblesRiseWhileTheCubeStaysInTheTrigger()
    {
        // Staying in the trigger for 25 waits spawns four bubbles, and no more appear in the 30
        // waits after exiting.
        Run("stay bubbles", "wait 25");
        GameObject[] bubbles = Clones("bubble");
        Assert.Equal(4, bubbles.Length);
        Assert.True(bubbles.Last().transform.position.y > At("dl").y - 8);
        Run("exit bubbles", "wait 30");
        Assert.Equal(4, Clones("bubble").Length);
    }

    [Fact]
    public void MenuHandlersRestartChangeSkinAndDelay()
    {
        // replay1 reloads to the undelayed checkpoint at 136.9, and replay2 sets progress to 0 and
        // restarts at the origin.
        LoadWith(("wasat", 30));
        Run("click replay1", "");
        Near(136.9f, 0.5f, 166.16f, At("dl"));
        Run("click replay2", "");
        Assert.Equal(0, PlayerPrefs.GetInt("wasat"));
        Near(0, 0.5f, 0, At("dl"));

        Run("click skinchange");
        Assert.Same(Skins()[Cube.skin], Assert.Single(Skins(), s => s.activeInHierarchy));

        // Two delayadd clicks and one delayminus click leave delays at 1 in prefs.
        Run("click delayadd", "click delayadd", "click delayminus");
        Assert.Equal(1, PlayerPrefs.GetInt("delays"));

        // Console output is redirected to a StringWriter around the debu click and restored in
        // finally, so later tests write to the real console. The captured text must be exactly
        // ghfg.
        TextWriter output = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        try {
            Run("click debu");
        } finally {
            Console.SetOut(output);
        }
        Assert.Equal("ghfg", log.ToString().Trim());
    }
}
