/*
 * Builds a zigzag road one box per frame from a fixed table of spans. Start fills AAA with the
 * spans and puts one placeholder in each coordinate list. Each Update takes the next span, scales
 * it by 1.34 and picks a direction by step parity, starting from the origin: odd steps run along
 * +x and even steps along +z. For each step it stores the new corner, the box centre and the box
 * scale as three floats in the parallel lists. It then spawns a scaled roads instance at the
 * centre and a ts instance at the corner.
 */
using System.Collections.Generic;
using UnityEngine;

public class roadmaker : MonoBehaviour
{
    /// <summary>
    /// roads is spawned once per step and scaled into a box; ts is spawned at each new corner.
    /// </summary>
    public GameObject roads, ts;
    /// <summary>
    /// a sets each box's cross-width, the side that does not run along its span.
    /// </summary>
    public float a;//小盒子宽度的一半
    /// <summary>
    /// gao is the y size of every box.
    /// </summary>
    public float gao;//盒子的高
    /// <summary>
    /// i is the last step built. It must start at 0, because each Update writes to indices 3i-2 to
    /// 3i, and those exist only when the lists have grown in step with i.
    /// </summary>
    public int i;//多余盒子数，用于初始化，检查

    /// <summary>
    /// AAA holds the span of each step. Index 0 is never read, because Update increments i before
    /// using it.
    /// </summary>
    List<float> AAA = new List<float> { };//路径跨度数据
    List<float> corners = new List<float> { };
    List<float> centres = new List<float> { };
    List<float> scales = new List<float> { };

    /// <summary>
    /// corners, centres and scales start with one placeholder at index 0, so the triple for step i
    /// sits at 3i-2, 3i-1 and 3i.
    /// </summary>
    void Start()
    {


        //定义其他变量，即盒子位置和大小
        corners.Add(5); centres.Add(5); scales.Add(5);


        //路径跨度数据（这一段是固定的，定一次）
        AAA.Add(8);
        // Odd indices are runs along +x and even ones along +z, so the order of these entries sets
        // the shape of the road.
        AAA.Add(10);
        AAA.Add(12);
        AAA.Add(8);
        AAA.Add(2);
        AAA.Add(2);
        AAA.Add(12);
        AAA.Add(8);
        AAA.Add(2);
        AAA.Add(2);
        AAA.Add(12);
        AAA.Add(8);
        AAA.Add(2);
        AAA.Add(2);
        AAA.Add(6);
        AAA.Add(6);
        AAA.Add(6);
        AAA.Add(6);
        AAA.Add(20);
        AAA.Add(2);
        AAA.Add(2);
        AAA.Add(18);
        AAA.Add(2);
        AAA.Add(2);
        AAA.Add(2);
        AAA.Add(6);
        AAA.Add(6);
        AAA.Add(8);
        AAA.Add(2);
        AAA.Add(2);
        AAA.Add(12);
        AAA.Add(8);
        AAA.Add(2);
        AAA.Add(2);
        AAA.Add(20);
        AAA.Add(2);
        AAA.Add(2);
        AAA.Add(12);
        AAA.Add(6);
        AAA.Add(2);
        AAA.Add(2);
        AAA.Add(2);
        AAA.Add(6);
        AAA.Add(6);
        AAA.Add(6);
        AAA.Add(6);
        AAA.Add(18);
        AAA.Add(2);
        AAA.Add(2);
        AAA.Add(2);
        AAA.Add(6);
        AAA.Add(6);
        AAA.Add(10);
        AAA.Add(2);
        AAA.Add(13);
        AAA.Add(6.5f);
        AAA.Add(6);
        AAA.Add(20);
        AAA.Add(2);
        AAA.Add(2);
        AAA.Add(18);
        AAA.Add(2);
        AAA.Add(2);
        AAA.Add(2);
        AAA.Add(6);
        AAA.Add(6);
        AAA.Add(12);
        AAA.Add(6);
        AAA.Add(6);
        AAA.Add(8);
        AAA.Add(2);
        AAA.Add(2);
        AAA.Add(20);
        AAA.Add(2);
        AAA.Add(2);
        AAA.Add(14);
        AAA.Add(2);
        AAA.Add(2);
        AAA.Add(2);
        AAA.Add(2);
        AAA.Add(2);
        AAA.Add(6);
        AAA.Add(6);
        AAA.Add(10);
        AAA.Add(2);
        AAA.Add(6);
        AAA.Add(6);
        AAA.Add(12.25f);
        AAA.Add(2);
        AAA.Add(2);
        AAA.Add(2);
        AAA.Add(2);
        AAA.Add(2);
        AAA.Add(2);
        AAA.Add(2);
        AAA.Add(2);
        AAA.Add(2);
        AAA.Add(2);
        AAA.Add(2);
        AAA.Add(2);
        AAA.Add(4);
        AAA.Add(2);
        AAA.Add(4);
        AAA.Add(2);
        AAA.Add(4);
        AAA.Add(2);
        AAA.Add(4);
        AAA.Add(2);
        AAA.Add(24);
        AAA.Add(1.953f);
        AAA.Add(1.953f);
        AAA.Add(1.953f);
        AAA.Add(1.953f);
        AAA.Add(1.953f);
        AAA.Add(1.953f);
        AAA.Add(1.953f);
        AAA.Add(1.953f);
        AAA.Add(1.953f);
        AAA.Add(1.953f);
        AAA.Add(1.953f);
        AAA.Add(1.953f);
        AAA.Add(1.953f);
        AAA.Add(1.953f);
        AAA.Add(1.953f);
        AAA.Add(1.953f);
        AAA.Add(1.953f);
        AAA.Add(1.953f);
        AAA.Add(1.953f);
        AAA.Add(1.953f);
        AAA.Add(1.953f);
        AAA.Add(5);
        AAA.Add(1);
        AAA.Add(7);
        AAA.Add(2);
        AAA.Add(2);
        AAA.Add(6.6f);
        AAA.Add(6);
        AAA.Add(12);
        AAA.Add(6);
        AAA.Add(6);
        AAA.Add(6);
        AAA.Add(6);
        AAA.Add(6);
        AAA.Add(6);
        AAA.Add(6);
        AAA.Add(6);
        AAA.Add(8);
        AAA.Add(2);
        AAA.Add(2);
        AAA.Add(12);
        AAA.Add(8);
        AAA.Add(2);
        AAA.Add(2);
        AAA.Add(6);
        AAA.Add(6);
        AAA.Add(8);
        AAA.Add(2);
        AAA.Add(2);
        AAA.Add(6);
        AAA.Add(6);
        AAA.Add(8);
        AAA.Add(2);
        AAA.Add(2);
        AAA.Add(6);
        AAA.Add(6);
        AAA.Add(6);
        AAA.Add(2);
        AAA.Add(2);
        AAA.Add(2);
        AAA.Add(2);
        AAA.Add(2);
        AAA.Add(2);
        AAA.Add(2);
        AAA.Add(2);
        AAA.Add(2);
        AAA.Add(18);
        AAA.Add(2.0208333f);
        AAA.Add(2.0208333f);
        AAA.Add(2.0208333f);
        AAA.Add(6.0625f);
        AAA.Add(2.0208333f);
        AAA.Add(2.0208333f);
        AAA.Add(2.0208333f);
        AAA.Add(6.0625f);
        AAA.Add(6.0625f);
        AAA.Add(6.0625f);
        AAA.Add(6.0625f);
        AAA.Add(6.0625f);
        AAA.Add(23.239582f);
        AAA.Add(12.125f);
        AAA.Add(6.0625f);
        AAA.Add(6.0625f);
        AAA.Add(24.553123f);
        AAA.Add(6.0625f);
        AAA.Add(6.0625f);
        AAA.Add(6.0625f);
        AAA.Add(6.0625f);
        AAA.Add(2.0208333f);
        AAA.Add(2.0208333f);
        AAA.Add(2.0208333f);
        AAA.Add(2.0208333f);
        AAA.Add(2.0208333f);
        AAA.Add(2.0208333f);
        AAA.Add(6.769791f);
        AAA.Add(2.0208333f);
        AAA.Add(2.0208333f);
        AAA.Add(2.0208333f);
        AAA.Add(6.0625f);
        AAA.Add(6.0625f);
        AAA.Add(6.0625f);
        AAA.Add(6.0625f);
        AAA.Add(18.1875f);
        AAA.Add(2.0208333f);
        AAA.Add(2.0208333f);
        AAA.Add(2.0208333f);
        AAA.Add(6.0625f);
        AAA.Add(6.0625f);
        AAA.Add(12.327083f);
        AAA.Add(2.0652914f);
        AAA.Add(2.0652914f);
        AAA.Add(2.0652914f);
        AAA.Add(2.0652914f);
        AAA.Add(2.0652914f);
        AAA.Add(2.0652914f);
        AAA.Add(2.0652914f);
        AAA.Add(2.0652914f);
        AAA.Add(2.0652914f);
        AAA.Add(2.0652914f);
        AAA.Add(2.0652914f);
        AAA.Add(2.0652914f);
        AAA.Add(2.0652914f);
        AAA.Add(2.0652914f);
        AAA.Add(2.0652914f);
        AAA.Add(2.0652914f);
        AAA.Add(2.0652914f);
        AAA.Add(2.0652914f);
        AAA.Add(6.0625f);
        AAA.Add(1.9965832f);
        AAA.Add(1.9965832f);
        AAA.Add(1.9965832f);
        AAA.Add(1.9965832f);
        AAA.Add(1.9965832f);
        AAA.Add(1.9965832f);
        AAA.Add(1.9965832f);
        AAA.Add(1.9965832f);
        AAA.Add(1.9965832f);
        AAA.Add(1.9965832f);
        AAA.Add(1.9965832f);
        AAA.Add(1.9965832f);
        AAA.Add(1.9965832f);
        AAA.Add(1.9965832f);
        AAA.Add(1.9965832f);
        AAA.Add(1.9965832f);
        AAA.Add(1.9965832f);
        AAA.Add(1.9965832f);
        AAA.Add(1.9965832f);
        AAA.Add(1.9965832f);
        AAA.Add(1.9965832f);
        AAA.Add(10.609375f);
        // This is index 259, the last one Update reaches before it stops.
        AAA.Add(4.0416665f);

    }

    // Update is called once per frame
    void Update()
    {
        // One step is built per frame; the bound stops at AAA's last index.
        if (i < 259)//若未全部生成，则继续生成
        {
            i++;
            // Each span is scaled in place exactly once, since i only grows: 10 becomes 13.4.
            AAA[i] = AAA[i] * 1.34f;
            //放大盒子大小
            corners.Add(5); corners.Add(5); corners.Add(5);
            // Three new placeholders per list keep each length at 3i+1, so the writes to 3i-2,
            // 3i-1 and 3i below land inside the list.
            centres.Add(5); centres.Add(5); centres.Add(5);
            scales.Add(5); scales.Add(5); scales.Add(5);

            //N次复杂拼接的自动计算

            if (i % 2 == 1)
            {
                // Step 1 has no previous corner to add to, since 3i-5 would be -2, so it starts
                // from the origin.
                if (i == 1)
                {
                    // With AAA[1] scaled to 13.4, the corner is (13.4, 0, 0), the centre x is 6.7
                    // and the box is 13.4+a long in x.
                    corners[3 * i - 2] = AAA[i]; corners[3 * i - 1] = 0; corners[3 * i] = 0;
                    centres[3 * i - 2] = corners[3 * i - 2] / 2; centres[3 * i - 1] = 0 - gao / 2; centres[3 * i] = 0;
                    scales[3 * i - 2] = AAA[i] + a; scales[3 * i - 1] = gao; scales[3 * i] = a;
                }
                else
                {
                    // corners holds the corner point after each step, with y always 0. centres holds
                    // the box centre, midway between the previous corner and the new one, sunk by
                    // gao/2 so the top sits at y=0. scales holds the length plus a, so that
                    // consecutive boxes overlap at the corners.
                    corners[3 * i - 2] = corners[3 * i - 5] + AAA[i]; corners[3 * i - 1] = 0; corners[3 * i] = corners[3 * i - 3];
                    // 3i-5 and 3i-3 hold the previous step's x and z. Because z is carried over,
                    // the centre z equals it.
                    centres[3 * i - 2] = (corners[3 * i - 5] + corners[3 * i - 2]) / 2; centres[3 * i - 1] = 0 - gao / 2; centres[3 * i] = (corners[3 * i] + corners[3 * i - 3]) / 2;
                    // An x-run has length AAA[i]+a along x and width a along z.
                    scales[3 * i - 2] = AAA[i] + a; scales[3 * i - 1] = gao; scales[3 * i] = a;
                }


            }
            else
            {
                // Even steps keep x and advance z. After step 1, span 12 scales to 16.08, giving
                // corner (13.4, 0, 16.08) and centre (13.4, -gao/2, 8.04).
                corners[3 * i - 2] = corners[3 * i - 5]; corners[3 * i - 1] = 0; corners[3 * i] = corners[3 * i - 3] + AAA[i];
                centres[3 * i - 2] = (corners[3 * i - 5] + corners[3 * i - 2]) / 2; centres[3 * i - 1] = 0 - gao / 2; centres[3 * i] = (corners[3 * i] + corners[3 * i - 3]) / 2;
                // A z-run swaps the sizes: width a in x and length along z.
                scales[3 * i - 2] = a; scales[3 * i - 1] = gao; scales[3 * i] = AAA[i] + a;
            }
            // The box is placed at its centre and then given the computed localScale.
            GameObject.Instantiate(roads, new Vector3(centres[3 * i - 2], centres[3 * i - 1], centres[3 * i]), roads.transform.rotation).transform.localScale = new Vector3(scales[3 * i - 2], scales[3 * i - 1], scales[3 * i]);
            // The corner marker takes roads' rotation, not ts's own.
            GameObject.Instantiate(ts, new Vector3(corners[3 * i - 2], corners[3 * i - 1], corners[3 * i]), roads.transform.rotation);
        }
    }
}
