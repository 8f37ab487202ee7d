/*
 * Grows a block upward once dl is nearby. The first Update zeroes its Y scale. When dl's squared
 * XZ distance falls below 250, Y scale rises by 0.1 per frame until it is no longer below 4.
 */
using UnityEngine;

public class cubeani : MonoBehaviour
{
    GameObject cubeI;
    float cc = 0;
    float d = 0;
    float dis;
    // Start is called before the first frame update
    void Start()
    {
        cubeI = GameObject.Find("dl");
    }

    // Update is called once per frame
    void Update()
    {
        if(cc == 0){
            cc = 1;
            this.gameObject.transform.localScale -= new Vector3(0, this.gameObject.transform.localScale.y, 0);
        }


        // Height is ignored, so 250 means a radius of about 15.8 units, much wider than blockani's
        // 20.
        dis = (cubeI.transform.position.x - this.gameObject.transform.position.x)*(cubeI.transform.position.x - this.gameObject.transform.position.x) + (cubeI.transform.position.z - this.gameObject.transform.position.z)*(cubeI.transform.position.z - this.gameObject.transform.position.z);
        if(dis < 250){
            d = 1;
        }
        // d latches at 1, so the roughly 40 steps from 0 to 4 finish even if dl leaves.
        if(d == 1){
            if(this.gameObject.transform.localScale.y < 4){
                this.gameObject.transform.localScale += new Vector3(0, 0.1f, 0);
            }
            
        }

    }
}
