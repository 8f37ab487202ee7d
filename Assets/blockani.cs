/*
 * Grows a block upward once dl comes near. The first Update flattens its Y scale to zero. When
 * dl's squared distance in the XZ plane drops below 20, the block gains 0.4 Y scale per frame
 * until it is no longer below 4.
 */
using UnityEngine;

public class blockani : MonoBehaviour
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
            // Subtracting the current Y scale sets it to zero and leaves X and Z unchanged; cc
            // keeps this to the first frame.
            this.gameObject.transform.localScale -= new Vector3(0, this.gameObject.transform.localScale.y, 0);
        }


        // Height is ignored, so the limit of 20 means a radius of about 4.47 units.
        dis = (cubeI.transform.position.x - this.gameObject.transform.position.x)*(cubeI.transform.position.x - this.gameObject.transform.position.x) + (cubeI.transform.position.z - this.gameObject.transform.position.z)*(cubeI.transform.position.z - this.gameObject.transform.position.z);
        if(dis < 20){
            // d latches at 1, so growth continues even after dl moves away.
            d = 1;
        }
        if(d == 1){
            if(this.gameObject.transform.localScale.y < 4){
                this.gameObject.transform.localScale += new Vector3(0, 0.4f, 0);
            }
            
        }

    }
}
