/*
 * Spawns one of four earphone effects at this object on each tap or Space, and again whenever a
 * turn trigger calls earphoneact. The earphone model is also turned to 90 degrees in Y while dl's
 * direction is true and 0 otherwise.
 */
using UnityEngine;

public class earphoneskins : MonoBehaviour
{
    public GameObject e2;
    public GameObject e3;
    public GameObject e4;
    public GameObject e5;
    public GameObject ep;
    int n;
    dl dls;

    // Start is called before the first frame update
    void Start()
    {
        // The public effect fields are overwritten by scene lookups here, so values set in the
        // inspector are replaced.
        e2 = GameObject.Find("effects/earphoneeff2");
        e3 = GameObject.Find("effects/earphoneeff3");
        e4 = GameObject.Find("effects/earphoneeff4");
        e5 = GameObject.Find("effects/earphoneeff5");
        ep = GameObject.Find("dl/earphoneskin/earphone");
        dls = GameObject.Find("dl").GetComponent<dl>();
    }

    public void earphoneact(){
        // The int overload of Random.Range(2,6) returns 2 to 5, one value per effect. Each clone
        // takes e2's rotation.
        n = Random.Range(2,6);
        if(n == 2){
            Instantiate(e2,this.gameObject.transform.position,e2.transform.rotation);
        }
        if(n == 3){
            Instantiate(e3,this.gameObject.transform.position,e2.transform.rotation);
        }
        if(n == 4){
            Instantiate(e4,this.gameObject.transform.position,e2.transform.rotation);
        }
        if(n == 5){
            Instantiate(e5,this.gameObject.transform.position,e2.transform.rotation);
        }
    }

    // Update is called once per frame
    void Update()
    {
        

        // This uses the same pick as earphoneact, so a tap and a turn in the same frame each spawn
        // an effect.
        if(Input.GetMouseButtonDown(0) || Input.GetKeyDown(KeyCode.Space)){
            n = Random.Range(2,6);
            if(n == 2){
                Instantiate(e2,this.gameObject.transform.position,e2.transform.rotation);
            }
            if(n == 3){
                Instantiate(e3,this.gameObject.transform.position,e2.transform.rotation);
            }
            if(n == 4){
                Instantiate(e4,this.gameObject.transform.position,e2.transform.rotation);
            }
            if(n == 5){
                Instantiate(e5,this.gameObject.transform.position,e2.transform.rotation);
            }
        }

        // dls must already be set by Start. The angle is reapplied every frame, so the model
        // follows each direction flip.
        if(!dls.direction){
            ep.transform.localEulerAngles = new Vector3(0,0,0);
        }else{
            ep.transform.localEulerAngles = new Vector3(0,90,0);
        }

    }
}
