/*
 * Scatters the object by a random offset and yaw. Once the object named dl lines up with it by x+z
 * sum, each FixedUpdate eases it toward a target tar that drifts randomly for 49 steps, in
 * opposite senses for the tags "le" and "ri".
 */
using System;
using UnityEngine;

public class leafefff : MonoBehaviour
{
    Transform dl;
    Vector3 p, i;
    Vector3 tar;
    public float d = 0f;
    float time1;//定时器
    bool ok;//是否开始运动

    // Start is called before the first frame update
    void Start()
    {
        dl = GameObject.Find("dl").GetComponent<Transform>();
        ok = false;
        //移动attach一定范围
        gameObject.transform.position += new Vector3(UnityEngine.Random.Range(-1.0f, 1.0f), 0, -UnityEngine.Random.Range(-1.0f, 1.0f));
        gameObject.transform.localEulerAngles = new Vector3(0, UnityEngine.Random.Range(-360, 360), 0);
        tar = gameObject.transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        d = 0;
        p = dl.position;
        i = gameObject.transform.position;
        // The band is ±1 on the x+z sums: with the object at 10, dl's sum must lie between 9 and
        // 11. ok is never cleared once set.
        if (p.x + p.z + d > i.z + i.x - 1.0f && p.x + p.z + d < i.z + i.x + 1.0f) ok = true;
    }

    //正式运动
    private void FixedUpdate()
    {
        if (ok)
        {
            if (gameObject.tag == "le")
            {
                time1++;
                // After 49 steps tar stops drifting and the Lerp settles onto it, closing 20% (le)
                // or 30% (ri) of the gap each step.
                if (time1 < 50) tar = tar + new Vector3(UnityEngine.Random.Range(-0.05f, 0.2f), 0, -UnityEngine.Random.Range(-0.05f, 0.2f));
                gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, tar, 0.2f);
            }
        }

        if (ok)
        {
            if (gameObject.tag == "ri")
            {
                time1++;
                if (time1 < 50) tar = tar + new Vector3(-UnityEngine.Random.Range(-0.05f, 0.2f), 0, UnityEngine.Random.Range(-0.05f, 0.2f));
                gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, tar, 0.3f);
            }
        }
    }
}
