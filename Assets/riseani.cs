using System;
using UnityEngine;

public class riseani : MonoBehaviour
{
    int time1;
    Transform dl;
    bool started;
    public GameObject risen;//上升气泡
    public GameObject temp1, temp2;//临时变量

    // Start is called before the first frame update
    void Start()
    {
         time1 = 0;
         dl = GameObject.Find("dl").GetComponent<Transform>();
        
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        if (started)
        {
            // time1 is not reset on exit, so the phase carries over when the trigger is entered
            // again.
            time1++;
            // A pair spawns at remainders 0 and 10, so twice per 21 steps, with gaps of 10 and 11.
            if (time1 % 21 == 0 || time1 % 21 == 10)
            {
                // The bubbles start 8 below dl, offset 3 to either side. Only the newest pair,
                // held in temp1 and temp2, keeps rising.
                temp1 = GameObject.Instantiate(risen, dl.position + new Vector3(3, -8, -3), risen.transform.rotation);
                temp2 = GameObject.Instantiate(risen, dl.position + new Vector3(-3, -8, 3), risen.transform.rotation);
            }
            if (temp1 != null) temp1.transform.position += new Vector3(0, UnityEngine.Random.Range(0.1f, 1.1f), 0);
            if (temp2 != null) temp2.transform.position += new Vector3(0, UnityEngine.Random.Range(0.1f, 1.1f), 0);
        }
    }

    private void OnTriggerStay()
    {
        started = true;
    }

    private void OnTriggerExit()
    {
        started = false;
    }
}
