using UnityEngine;

//本代码挂在小车上，目的是要决定小车是不是在地面上
public class ongrounded : MonoBehaviour
{
    dl dls;

    void Start()
    {
        // This writes onground on the dl component, which is found by name.
        dls = GameObject.Find("dl").GetComponent<dl>();  
    }

    // Update is called once per frame
    void Update()
    {

    }
    // 碰撞体(A)一旦进入碰撞体(B)的时候触发，考虑到访问器的操作，通常是对要发生碰撞的目标安装代码
    void OnCollisionEnter()  //或OnCollisionEnter(Collision collisionInfo)
    {
        dls.onground = true;  // 如果小车(可能带碰撞体也可能不带碰撞体)进入其他物体，认为小车已经在地面上，可做跳跃
    }
    // 碰撞体A，一切碰到碰撞体B的时候触发
    void OnCollisionStay()  //或OnCollisionStay(Collision collisionInfo)
    {
        dls.onground = true;  // 小车压在其他物体的上面的时候，认为小车在地面上，可以跳跃
    }
    // 碰撞体A，已经离开碰撞体B，触发一次
    void OnCollisionExit()  //或OnCollisionExit(Collision collisionInfo)
    {
        // Any single contact ending clears the flag; a contact still in progress sets it again at
        // its next Stay.
        dls.onground = false;  // 当小车离开任何物体(变为空中)，应认为小车不在地面上，不能再跳跃
    }

}
