/*
 * Slides the object back to where it was placed once the object named dl approaches. The first
 * Update records that position as tar and shifts the object 2 units along -x. When dl's x+z plus
 * 40 is within 2 of the object's x+z, FixedUpdate closes 10% of the gap per step.
 */
using UnityEngine;

public class pyra1 : MonoBehaviour
{
    Transform dl;
    Vector3 p, i;
    Vector3 tar;
    bool ok;
    public float d = 10.0f;//两者的z+x位置接近情况
    bool loaded;//是否已加载

    // Start is called before the first frame update
    void Start()
    {
        dl = GameObject.Find("dl").GetComponent<Transform>();
        ok = false;
    }

    // Update is called once per frame
    void Update()
    {
        d = 40.0f;

        if (!loaded)
        {
            loaded = true;
            tar = gameObject.transform.position;
            gameObject.transform.position -= new Vector3(2, 0, 0);
        }

        p = dl.position;
        i = gameObject.transform.position;
        if (p.x + p.z + d > i.z + i.x - 2.0f && p.x + p.z + d < i.z + i.x + 2.0f) ok = true;
    }

    private void FixedUpdate()
    {
        if (ok) gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, tar, 0.1f);
    }
}
