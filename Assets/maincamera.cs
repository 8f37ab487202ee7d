/*
 * Makes the camera trail target's position and rotation: Start snaps to it, then each FixedUpdate
 * closes a fraction speed × deltaTime of the remaining gap.
 */
using UnityEngine;

//挂载在摄像机上
public class maincamera : MonoBehaviour
{
    public GameObject target;  // 摄像机要跟随的物体(注意！这个物体是空物体，并且空物体的位置处于摄像机的右后上方和小车上面的正中心)
    public float speedp = 2.0f;  // 摄像机的移动速度
    public float speedr = 2.0f;  // 摄像机的转动速度
    Vector3 V = Vector3.zero;
    void Start()
    {
        gameObject.transform.position = target.transform.position;
        gameObject.transform.rotation = target.transform.rotation;
    }
    /// <summary>
    /// With speedp 2 and a 0.02 s step, each call covers 4% of the distance, so the camera lags
    /// behind instead of snapping.
    /// </summary>
    void FixedUpdate()  // 以下代码的执行次序虽然会早于update()，但可以弥补画面会出现抖动的不足
    {
        // 摄像机的位置逐渐地(speedp*0.02秒)接近空物体所在的位置
        gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, target.transform.position, speedp * Time.deltaTime);

        //// 摄像机的转向逐渐地(speedp*0.02秒)保持与空物体的方向一致，虽然有些不想要这么高的摄像头，但平视效果不好
        gameObject.transform.rotation = Quaternion.Lerp(gameObject.transform.rotation, target.transform.rotation, speedr * Time.deltaTime);
    }
}
