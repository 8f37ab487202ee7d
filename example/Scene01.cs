/*
 * Builds scene "01" in code: the cube "dl" with its scripts, skins and camera target, then UI,
 * effect, camera, road, trigger, decoration and menu objects, with each script's fields wired to
 * them. Templates sit under the inactive "prefabs" holder, and several objects start inactive, so
 * the engine runs no behaviours on them and Find skips them. Every object comes from Make, and
 * names matter because Program finds "dl" and the buttons by name.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Scene "01", built in code: the objects and wiring the scripts expect, placed along the cube's
/// way. The level's own scene and art are not part of the project; this layout is the example's.
/// </summary>
public static class Scene01
{
    public static void Build()
    {
        // Prefabs wait under an inactive holder, so only their clones run.
        GameObject prefabs = Make("prefabs", null, Vector3.zero);
        prefabs.SetActive(false);

        // "dl" is the name Program.Contact and State look up; its AudioSource is switched off
        // below, so State reports audio=off.
        GameObject cube = Make("dl", null, new Vector3(0, 0.5f, 0), typeof(dl), typeof(ongrounded), typeof(Rigidbody), typeof(Collider), typeof(AudioSource));
        cube.GetComponent<AudioSource>().enabled = false;
        dl d = cube.GetComponent<dl>();
        d.direction = false;
        // Make sets the parent before the position, so each skin sits at the cube's world position
        // with a zero local offset and moves with it.
        d.sk0 = Make("sk0", cube.transform, cube.transform.position, typeof(defaulttail));
        d.sk1 = Make("earphoneskin", cube.transform, cube.transform.position, typeof(earphoneskins));
        Make("earphone", d.sk1.transform, cube.transform.position);
        d.sk2 = Make("sk2", cube.transform, cube.transform.position);
        d.sk3 = Make("sk3", cube.transform, cube.transform.position, typeof(dominoskin));
        // All four skins start inactive, and so does earphone, since it is sk1's child.
        foreach (GameObject skin in new[] { d.sk0, d.sk1, d.sk2, d.sk3 }) {
            skin.SetActive(false);
        }
        // World (-6, 9.5, -6) with the cube at (0, 0.5, 0) is a local offset of (-6, 9, -6) that
        // moves with the cube.
        GameObject view = Make("camtarget", cube.transform, new Vector3(-6, 9.5f, -6));
        view.transform.rotation = Quaternion.Euler(45, 45, 0);

        d.tt = Make("tt", null, Vector3.zero);
        d.tt.SetActive(false);
        d.canv = Make("canv", null, Vector3.zero, typeof(CanvasGroup));
        d.canv.GetComponent<CanvasGroup>().alpha = 0;
        d.canv.GetComponent<CanvasGroup>().interactable = false;
        d.yb = Make("yb", null, Vector3.zero, typeof(Text));
        d.bfb = Make("bfb", null, Vector3.zero, typeof(Text));
        d.sknt = Make("sknt", null, Vector3.zero, typeof(Text));
        d.dly = Make("dly", null, Vector3.zero, typeof(Text));
        d.dianums = Make("dianums", null, Vector3.zero, typeof(Text));
        d.r1 = Make("r1", null, Vector3.zero, typeof(Button));
        d.r2 = Make("r2", null, Vector3.zero, typeof(Button));
        d.sknb = Make("sknb", null, Vector3.zero, typeof(Button));
        d.dljia = Make("dljia", null, Vector3.zero, typeof(Button));
        d.dljian = Make("dljian", null, Vector3.zero, typeof(Button));
        // Adding RectTransform replaces the plain Transform, so the 400x30 sizeDelta is kept and
        // printed by State as size.
        d.bar2 = Make("bar2", null, new Vector3(200, 0, 0), typeof(RectTransform));
        d.bar2.GetComponent<RectTransform>().sizeDelta = new Vector2(400, 30);
        // dieff1 is a scene object kept inactive, while dieff2 and landeff are templates under
        // prefabs.
        d.dieff1 = Make("dieff1", null, Vector3.zero);
        d.dieff1.SetActive(false);
        d.dieff2 = Make("dieff2", prefabs.transform, Vector3.zero);
        d.landeff = Make("landeff", prefabs.transform, Vector3.zero);

        GameObject cam = Make("mcamera", null, new Vector3(-6, 10, -6), typeof(maincamera), typeof(AudioSource), typeof(Damping));
        cam.GetComponent<AudioSource>().enabled = false;
        cam.GetComponent<maincamera>().target = view;
        Make("orbitcam", null, new Vector3(0, 0.5f, -10), typeof(OrbitCam), typeof(Rigidbody)).GetComponent<OrbitCam>().target = cube.transform;

        Make("defaulttail", null, cube.transform.position);
        GameObject tails = Make("tails", null, Vector3.zero);
        Make("duomino1", tails.transform, Vector3.zero);
        Make("duomino2", tails.transform, Vector3.zero);
        GameObject effects = Make("effects", null, Vector3.zero);
        // n from 2 to 5 makes four objects, earphoneeff2 to earphoneeff5.
        for (int n = 2; n <= 5; n++) {
            Make("earphoneeff" + n, effects.transform, Vector3.zero);
        }

        roadmaker road = Make("roadmaker", null, Vector3.zero, typeof(roadmaker)).GetComponent<roadmaker>();
        // Both road pieces are templates under prefabs, inactive until cloned.
        road.roads = Make("road", prefabs.transform, Vector3.zero);
        road.ts = Make("corner", prefabs.transform, Vector3.zero);
        road.a = 1;
        road.gao = 1;
        // Make takes no tag, so the tag is set on the returned object.
        Make("wall", null, new Vector3(320, 0.5f, 0), typeof(Collider)).tag = "wall";
        Make("end", null, new Vector3(533, 0.5f, 623), typeof(Collider)).tag = "end";
        Make("ground", null, new Vector3(0, -0.5f, 0), typeof(Collider));

        autooo line = Make("turnline", null, new Vector3(80, 0.5f, 0), typeof(autooo), typeof(Collider)).GetComponent<autooo>();
        line.CubeI = cube;
        line.EARP = d.sk1;
        camswift swap = Make("camswitch", null, new Vector3(70, 0.5f, 0), typeof(camswift), typeof(Collider)).GetComponent<camswift>();
        swap.maincam = cam;
        // camtarget2 is a child of the cube at a local offset of (-10, 3.5, 0).
        swap.targetcam = Make("camtarget2", cube.transform, new Vector3(-10, 4, 0));
        swap.p = 1;
        swap.r = 1;
        riseani rise = Make("bubbles", null, new Vector3(60, 0.5f, 0), typeof(riseani), typeof(Collider)).GetComponent<riseani>();
        rise.risen = Make("bubble", prefabs.transform, Vector3.zero);
        // Only these three become triggers, so Program.Contact sends them OnTrigger* with the
        // cube's collider; the other colliders get OnCollision*.
        foreach (GameObject trigger in new[] { line.gameObject, swap.gameObject, rise.gameObject }) {
            trigger.GetComponent<Collider>().isTrigger = true;
        }

        GameObject diamond = Make("diamond", null, new Vector3(5, 0.5f, 0), typeof(diamonds), typeof(Light));
        diamond.GetComponent<Light>().enabled = false;
        diamond.transform.localScale = new Vector3(10, 10, 10);
        GameObject crown = Make("crown", null, new Vector3(9, 0.5f, 0), typeof(crowns));
        crown.transform.localScale = new Vector3(10, 10, 10);
        crowns c = crown.GetComponent<crowns>();
        c.target = Make("crowntarget", null, new Vector3(9, 3, 4));
        c.target2 = Make("crowntarget2", null, new Vector3(9, 0, 5));
        // haloo is the crown's child at its position and starts inactive.
        c.haloo = Make("haloo", crown.transform, crown.transform.position);
        c.haloo.SetActive(false);

        Make("block", null, new Vector3(12, 0, 2), typeof(blockani));
        Make("cubes", null, new Vector3(20, 0, 3), typeof(cubeani));
        Make("greenwall", null, new Vector3(30, 0, 2), typeof(greenwallani));
        Make("pyramid1", null, new Vector3(52, 0, 0), typeof(pyra1));
        Make("pyramid2", null, new Vector3(48, 0, 2), typeof(pyra2));
        GameObject leaves = Make("leaves", prefabs.transform, Vector3.zero);
        // A leaf template with two children that are told apart by the tags "le" and "ri".
        Make("leafl", leaves.transform, Vector3.zero, typeof(leafefff)).tag = "le";
        Make("leafr", leaves.transform, Vector3.zero, typeof(leafefff)).tag = "ri";
        Make("stand", null, new Vector3(35, 0, -2), typeof(stasani)).GetComponent<stasani>().leafani = leaves;
        Make("lasts", null, new Vector3(40, 0, 3), typeof(lastsani));
        Make("tree", null, new Vector3(45, 0, 3), typeof(treeangle));

        buttonevents menu = Make("menu", null, Vector3.zero, typeof(buttonevents)).GetComponent<buttonevents>();
        menu.sk0 = d.sk0;
        menu.sk1 = d.sk1;
        menu.sk2 = d.sk2;
        menu.sk3 = d.sk3;
        // Delegates made from method groups keep the handler's name in Method.Name, so each button
        // is named for its handler, e.g. "replay1", and "click replay1" in Program reaches
        // menu.replay1.
        Action[] handlers = { menu.replay1, menu.replay2, menu.skinchange, menu.delayadd, menu.delayminus, menu.debu };
        foreach (Action handler in handlers) {
            Make(handler.Method.Name, null, Vector3.zero, typeof(Button)).GetComponent<Button>().onClick.AddListener(handler.Invoke);
        }
    }

    /// <summary>
    /// Creates the object with a Transform first and the given components after it, then sets the
    /// parent before the position, so the position is a world one even under a parent.
    /// </summary>
    static GameObject Make(string name, Transform parent, Vector3 position, params Type[] components)
    {
        GameObject g = new GameObject(name, components);
        g.transform.parent = parent;
        g.transform.position = position;
        return g;
    }
}
