/*
 * Collectible diamond that spins 2 degrees per frame. When dl comes within 0.8 on X and 1 on Z, it
 * adds one to dl.dia and is hidden by zero scale. After that its Light is on and it keeps
 * wandering.
 */
using UnityEngine;

public class diamonds : MonoBehaviour
{
    GameObject cubeI;
    dl dls;
    bool eaten;
    bool add1;
    Vector3 tar;

    // Start is called before the first frame update
    void Start()
    {
        dls = GameObject.Find("dl").GetComponent<dl>();
        cubeI = GameObject.Find("dl");
        tar = this.gameObject.transform.position;

    }

    // Update is called once per frame
    void Update()
    {
        this.gameObject.transform.localEulerAngles += new Vector3(0,2,0);
        if(!eaten){
            if(Mathf.Abs(cubeI.transform.position.x - this.gameObject.transform.position.x) < 0.8f)
            {
                if(Mathf.Abs(cubeI.transform.position.z - this.gameObject.transform.position.z) < 1f)
                {
                    // The scale check above 8 stops a second trigger after the 30-unit shrink.
                    if(this.gameObject.transform.localScale.z > 8){
                        this.gameObject.transform.localScale -= new Vector3(30f,30f,30f);
                        eaten = true;
                    }
                }
            }
        }
        
        if(eaten && !add1){
            dls.dia ++;
            add1 = true;
            this.gameObject.transform.localScale = Vector3.zero;
        }
        if(eaten){
            this.gameObject.GetComponent<Light>().enabled = true;
            // tar accumulates random steps biased upward (-1 to 2 in Y). Lerp at 0.02 pulls the
            // diamond 2% of the way toward tar each frame, so it floats up and drifts off.
            tar += new Vector3(Random.Range(-2f,2f),Random.Range(-1f,2f),Random.Range(-2f,2f));
            this.gameObject.transform.position = Vector3.Lerp(this.gameObject.transform.position, tar,0.02f);

        }
       
    }
}
