using UnityEngine;

public class camswift : MonoBehaviour
{

    public GameObject maincam;
    public GameObject targetcam;
    public float p;
    public float r;


    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Entering the trigger hands the main camera a new target, with position and rotation follow
    /// speeds taken from p and r.
    /// </summary>
    void OnTriggerEnter(){
        maincam.GetComponent<maincamera>().target = targetcam;
        maincam.GetComponent<maincamera>().speedp = p;
        maincam.GetComponent<maincamera>().speedr = r;
    }
}
