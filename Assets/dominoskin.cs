/*
 * Spawns a domino piece 0.55 units from dl every frame. It uses duomino1 while dl's direction is
 * true and duomino2 otherwise, with the offset turned by dl's Y angle.
 */
using UnityEngine;

public class dominoskin : MonoBehaviour
{
    dl dls;
    GameObject do1;
    GameObject do2;
    Transform cubetf;

    // Start is called before the first frame update
    void Start()
    {
        dls = GameObject.Find("dl").GetComponent<dl>();
        do1 = GameObject.Find("tails/duomino1");
        do2 = GameObject.Find("tails/duomino2");
        cubetf = GameObject.Find("dl").GetComponent<Transform>();
    }

    // Update is called once per frame
    void Update()
    {
        if(dls.direction){


            // At Y angle 0 this offset is (-0.55,0,0). The -90 shift in the other branch gives
            // (0,0,-0.55) at angle 0. One piece is spawned per frame, so the count follows frame
            // rate.
            Instantiate(do1,cubetf.position+0.55f*new Vector3(-Mathf.Cos(Mathf.Deg2Rad*(cubetf.eulerAngles.y)),0,Mathf.Sin(Mathf.Deg2Rad*(cubetf.eulerAngles.y))),this.gameObject.transform.rotation);
        }else{
            Instantiate(do2,cubetf.position+0.55f*new Vector3(-Mathf.Cos(Mathf.Deg2Rad*(cubetf.eulerAngles.y-90)),0,Mathf.Sin(Mathf.Deg2Rad*(cubetf.eulerAngles.y-90))),this.gameObject.transform.rotation);

        }
    }
}
