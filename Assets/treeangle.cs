using System;
using UnityEngine;

public class treeangle : MonoBehaviour
{
    bool loaded;

    // Start is called before the first frame update
    void Start()
    {
     
    }

    // Update is called once per frame
    void Update()
    {
        if (!loaded)
        {
            loaded = true;
            // The range is an integer range, so the yaw is a whole degree from 0 to 360 inclusive,
            // set only once.
            gameObject.transform.localEulerAngles = new Vector3(0, UnityEngine.Random.Range(0, 360 + 1), 0);//树的朝向进行一定幅度的偏移
        }

    }
}
