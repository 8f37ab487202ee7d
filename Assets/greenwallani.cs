/*
 * Raises a wall as dl approaches. Y scale starts at zero. Once dl's x+z plus 10 falls within 2 of
 * the wall's x+z, FixedUpdate plays a timed curve: rise, hold, then ease down to 1.
 */
using UnityEngine;

public class greenwallani : MonoBehaviour
{
    Transform dl;
    Vector3 p;
    Vector3 i;
    float time1;
    bool ok;
    public float d = 10;
    bool loaded;
    // Start is called before the first frame update
    void Start()
    {
        this.dl = GameObject.Find("dl").GetComponent<Transform>();
        ok = false;
    }

    // Update is called once per frame
    void Update()
    {
        // d is reset to 10 every frame, so an inspector value has no effect.
        d = 10;
        if(!loaded){
            loaded = true;
            this.gameObject.transform.localScale = new Vector3(this.gameObject.transform.localScale.x,0,this.gameObject.transform.localScale.z);
        }
        p = dl.position;
        i = this.gameObject.transform.position;
        // x+z stands in for progress, so the wall triggers about 10 units ahead of dl. For a wall
        // at x+z 300, this fires while dl's x+z is between 288 and 292. ok then stays true.
        if(p.x+p.z+d > i.z+i.x-2 && p.x+p.z+d< i.z+i.x+2){
            ok = true;
        }

    }

    void FixedUpdate(){
        if(ok){
            time1 ++;
            if(time1 < 26){
                // time1 is a float, so time1/9 rises in ninths and reaches 25/9 (about 2.78) at
                // step 25.
                this.gameObject.transform.localScale = new Vector3(this.gameObject.transform.localScale.x,time1/9,this.gameObject.transform.localScale.z);
            }
            if(time1 > 25 && time1 < 70){
                // Steps 26 to 69 hold 2.8889, close to 26/9. Steps 70 to 109 close 10% of the gap
                // toward 1 each step, and then Y stays at exactly 1.
                this.gameObject.transform.localScale = new Vector3(this.gameObject.transform.localScale.x,2.8888888f,this.gameObject.transform.localScale.z);
            }
            if(time1 > 69 && time1 < 110){
                this.gameObject.transform.localScale = new Vector3(this.gameObject.transform.localScale.x,Mathf.Lerp(this.gameObject.transform.localScale.y,1,0.1f),this.gameObject.transform.localScale.z);
            }
            if(time1 > 109){
                this.gameObject.transform.localScale = new Vector3(this.gameObject.transform.localScale.x,1,this.gameObject.transform.localScale.z);
            }
            
        }
    }


}
