/*
 * Trigger zone at a turn point. When the object named dl enters, it flips dl's direction after a
 * short delay, fires an earphone effect if skin is 1, and keeps dl.turning true until dl leaves.
 */
using UnityEngine;

public class autooo : MonoBehaviour
{
    dl cubescript;
    public GameObject CubeI;
    public GameObject EARP;

    // Start is called before the first frame update
    void Start()
    {
        cubescript = GameObject.Find("dl").GetComponent<dl>();
        this.gameObject.transform.localScale = new Vector3(0.1f,0.1f,0.1f);

    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter()
    {
        // Invoke finds LineTurn by its name string, so renaming that method silently stops the
        // flip.
        Invoke("LineTurn", 0.01f);
        if(cubescript.skin == 1){
            EARP.GetComponent<earphoneskins>().earphoneact();
        }
        // While turning is true, defaulttail spawns a new tail piece every frame.
        cubescript.turning = true;
    }

    void OnTriggerExit(){
        cubescript.turning = false;
    }

    public void LineTurn(){
        cubescript.direction = !cubescript.direction;
    }
}
