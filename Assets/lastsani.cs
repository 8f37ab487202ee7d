/*
 * Raises an object from 2 units below its placed height. The first Update drops it by 2. Once dl's
 * squared XZ distance is below 130 (about 11.4 units), it rises 0.2 per frame for 10 frames.
 */
using UnityEngine;

public class lastsani : MonoBehaviour
{
    GameObject cubeI;
    float cc = 0;
    float d = 0;
    float n;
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
            this.gameObject.transform.position -= new Vector3(0,2,0);
        }


        dis = (cubeI.transform.position.x - this.gameObject.transform.position.x)*(cubeI.transform.position.x - this.gameObject.transform.position.x) + (cubeI.transform.position.z - this.gameObject.transform.position.z)*(cubeI.transform.position.z - this.gameObject.transform.position.z);
        if(dis < 130){
            d = 1;
        }
        // n caps the rise at 10 × 0.2 = 2 units, returning the object to its placed height. d
        // latches, so the rise finishes even if dl moves away.
        if(d == 1 && n < 10){
            this.gameObject.transform.position += new Vector3(0,0.2f,0);
            n ++;
        }

    }
}
