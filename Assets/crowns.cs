/*
 * Collectible crown that spins in place. When dl comes within 2 units on both X and Z, it adds one
 * to dl.cr, turns on the halo and hides itself with zero scale. It then wanders randomly for 49
 * frames and after that homes on target. Once the halo is near target, the crown sinks and target2
 * snaps to a saved spot.
 */
using UnityEngine;

public class crowns : MonoBehaviour
{
    GameObject cubeI;
    dl dls;
    bool eaten;
    bool add1;
    Vector3 tar;
    public GameObject target2;
    Vector3 tar2;
    public GameObject target;
    public GameObject haloo;

    int time1;

    // Start is called before the first frame update
    void Start()
    {
        dls = GameObject.Find("dl").GetComponent<dl>();
        cubeI = GameObject.Find("dl");
        tar = this.gameObject.transform.position;
        // tar2 is captured once, 0.2 above target2's starting position, and target2 is restored to
        // it later.
        tar2 = target2.transform.position+new Vector3(0,0.2f,0);

    }

    // Update is called once per frame
    void Update()
    {
        this.gameObject.transform.localEulerAngles += new Vector3(0,1,0);
        if(!eaten){
            if(Mathf.Abs(cubeI.transform.position.x - this.gameObject.transform.position.x) < 2)
            {
                if(Mathf.Abs(cubeI.transform.position.z - this.gameObject.transform.position.z) < 2)
                {
                    // The scale check above 8 blocks a second hit after the 20-unit shrink.
                    if(this.gameObject.transform.localScale.z > 8){
                        this.gameObject.transform.localScale -= new Vector3(20f,20f,20f);
                        eaten = true;
                    }
                }
            }
        }
        
        // add1 makes the count and halo activation happen once. Scale is then forced to zero
        // whatever the subtraction left.
        if(eaten && !add1){
            dls.cr ++;
            haloo.SetActive(true);
            add1 = true;
            this.gameObject.transform.localScale = Vector3.zero;
        }
        if(eaten){
            time1 ++;
            if(time1 < 50){
                // X and Z offsets range from -0.5 to 1, so the wandering point drifts mostly
                // toward +X and +Z.
                tar += new Vector3(Random.Range(-0.5f,1f),Random.Range(-0.5f,0.5f),Random.Range(-0.5f,1f));
            }else{
                tar = target.transform.position;
            }
            
            // The halo's distance to target picks the phase, not the crown's own position.
            if(Mathf.Abs(haloo.transform.position.x - target.transform.position.x) > 0.5f || Mathf.Abs(haloo.transform.position.z - target.transform.position.z) > 0.5f)
            {
                // A Lerp factor of 0.05 covers 5% of the remaining gap each frame, so the approach
                // slows as it closes.
                this.gameObject.transform.position = Vector3.Lerp(this.gameObject.transform.position, tar,0.05f);
            }else{
                this.gameObject.transform.position -= new Vector3(0,0.05f,0);
                target2.transform.position = tar2;
            }

            
        }
       
    }
}
