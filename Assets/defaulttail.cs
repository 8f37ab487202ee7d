/*
 * Builds the default skin's trail. On a tap, a landing or a turning frame, it clones the
 * defaulttail object at this position. While dl stays grounded, it stretches the latest clone
 * between its spawn point and the current position.
 */
using UnityEngine;

public class defaulttail : MonoBehaviour
{
    Vector3 last;
    public GameObject tail;
    public GameObject i;
    Rigidbody rb;
    dl dls;

    // Start is called before the first frame update

    void Start()
    {
        // tail and i both start as the scene object named defaulttail, and i is replaced by each
        // new clone.
        tail = GameObject.Find("defaulttail");
        i = GameObject.Find("defaulttail");
        rb = GameObject.Find("dl").GetComponent<Rigidbody>();
        dls = GameObject.Find("dl").GetComponent<dl>();

    }

    // Update is called once per frame

    void Update()
    {

        if (Input.GetMouseButtonDown(0) || Input.GetKeyDown(KeyCode.Space) || dls.landed || dls.turning)
        {
            last = this.gameObject.transform.position;
            i = Instantiate(tail, this.gameObject.transform.position, this.gameObject.transform.rotation);
        }

        if (dls.ongroundd && !dls.landed)
        {
            // The X and Z extent is the offset plus 1, centred at the midpoint. For example, last
            // (0,0,0) and position (3,0,0) give scale (4,1,1) at (1.5,0,0).
            i.transform.localScale = new Vector3((this.gameObject.transform.position - last).x+1, 1, (this.gameObject.transform.position - last).z + 1);
            i.transform.position = this.gameObject.transform.position / 2 + last / 2;
        }

        
        

    }
}
