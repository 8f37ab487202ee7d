/*
 * UI button handlers that reload scene 01, roll a random skin and nudge the saved delay. Start
 * reads delays from PlayerPrefs and caches the dl component, which skinchange needs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class buttonevents : MonoBehaviour
{
    public int delays;
    dl dls;
    public GameObject sk0;
    public GameObject sk1;
    public GameObject sk2;
    public GameObject sk3;
    // Start is called before the first frame update

    void Start()
    {
        delays = PlayerPrefs.GetInt("delays");
        dls = GameObject.Find("dl").GetComponent<dl>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void replay1(){
         SceneManager.LoadScene("01");
    }
    public void replay2(){
        // Clearing wasat makes dl's Start take its first start-position branch (wasat below 26).
        if(PlayerPrefs.GetInt("wasat") > 0){
            PlayerPrefs.SetInt("wasat",0);
        }
        SceneManager.LoadScene("01");
    }
    public void skinchange(){
        // The int overload of Random.Range excludes 4, giving 0 to 3. All four skin objects are
        // hidden first, so exactly one ends up active. The result is not written to the skins key
        // here.
        dls.skin = Random.Range(0,4);
        sk0.SetActive(false);
        sk1.SetActive(false);
        sk2.SetActive(false);
        sk3.SetActive(false);
        if (dls.skin == 0) {
            sk0.SetActive(true);
        }
        if (dls.skin == 1) {
            sk1.SetActive(true);
        }
        if (dls.skin == 2) {
            sk2.SetActive(true);
        }
        if (dls.skin == 3) {
            sk3.SetActive(true);
        }
    }
    public void delayadd(){
        // These calls only write PlayerPrefs. The delays field here and dl.delays keep their
        // values until the scene reloads.
        PlayerPrefs.SetInt("delays",PlayerPrefs.GetInt("delays")+1);
    }
    public void delayminus(){
        PlayerPrefs.SetInt("delays",PlayerPrefs.GetInt("delays")-1);
    }
    public void debu(){
        Debug.Log("ghfg");
    }
}
