using UnityEngine;

public class stasani : MonoBehaviour
{
    public GameObject leafani;//这个游戏物体，上面有叶子动画制作
    Transform dl;
    bool onc = true;

    // Start is called before the first frame update
    void Start()
    {
        dl = GameObject.Find("dl").GetComponent<Transform>();
    }

    // Update is called once per frame
    void Update()
    {
        // This compares x+z sums within a band of ±2; onc makes it fire only once.
        //判断该状态是否需要激活
        if (Mathf.Abs(dl.position.x + dl.position.z - gameObject.transform.position.x - gameObject.transform.position.z) < 2 && onc)
        {
            // Subtracting (0,-1,0) places the leaves 1 unit above this object.
            GameObject.Instantiate(leafani, gameObject.transform.position - new Vector3(0, -1, 0), leafani.transform.rotation);
            onc = false;
        }
    }
}
