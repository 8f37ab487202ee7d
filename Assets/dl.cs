/*
 * Player controller for the moving cube. It restores skin, delay and checkpoint progress from
 * PlayerPrefs, moves along one axis each physics step once started, and flips direction on a tap
 * while grounded. A wall or end hit stops the run. Other scripts read its public flags (direction,
 * turning, landed, ongroundd, skin) and raise its dia and cr counts. Progress is x+z as a
 * percentage of Finall's x+z. It is saved as wasat, and the next load uses it to pick a start
 * point and song.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class dl : MonoBehaviour
{
    public bool alive = true;
    public bool start = false;
    public bool onground = true;
    public bool ongroundd = true;
    public bool direction = true;
    public bool landed;
    public bool fin = false;
    /// <summary>
    /// Running total of key presses, only ever increased here. tt shows only while the total is
    /// exactly 372, and any later press moves past it.
    /// </summary>
    int ttt = 0;
    Rigidbody rb;
    Transform tf;
    public float dlspeed = 10;
    public int dia = 0;
    public int cr = 0;
    public GameObject dieff1;
    public GameObject dieff2;
    public GameObject landeff;
    public int skin;
    public int yourbest;
    public int wasat;
    public int delays;
    public GameObject sk0;
    public GameObject sk1;
    public GameObject sk2;
    public GameObject sk3;
    public GameObject tt;
    public GameObject canv;
    public GameObject yb;
    public GameObject r1;
    public GameObject r2;
    public GameObject bfb;
    public GameObject bar2;
    public GameObject sknb;
    public GameObject sknt;
    public GameObject dly;
    public GameObject dljia;
    public GameObject dljian;
    public GameObject dianums;

    /// <summary>
    /// Its x+z (1156) is the denominator for the progress percentage.
    /// </summary>
    public Vector3 Finall = new Vector3(533, 0 , 623);
    public bool turning;

    void re1(){

    }
   
    void Start()
    {
        rb = this.gameObject.GetComponent<Rigidbody>();
        tf = this.gameObject.GetComponent<Transform>();
        yourbest = PlayerPrefs.GetInt("yourbest");
        wasat = PlayerPrefs.GetInt("wasat");
        delays = PlayerPrefs.GetInt("delays");
        // The skins key selects one of the four skin objects. A value outside 0 to 3 shows none.
        skin = PlayerPrefs.GetInt("skins");
        if (skin == 0) {
            sk0.SetActive(true);
        }
        if (skin == 1) {
            sk1.SetActive(true);
        }
        if (skin == 2) {
            sk2.SetActive(true);
        }
        if (skin == 3) {
            sk3.SetActive(true);
        }
        

     

        // r1 clears wasat and restarts from the beginning. r2 reloads with wasat kept, so the run
        // resumes at the saved checkpoint.
        r1.GetComponent<Button>().onClick.AddListener(() => {
            PlayerPrefs.SetInt("wasat",0);
            SceneManager.LoadScene("01");
               });
        r2.GetComponent<Button>().onClick.AddListener(() => {
            SceneManager.LoadScene("01");
            });
        sknb.GetComponent<Button>().onClick.AddListener(() => {
            skin = Random.Range(0,4);
            PlayerPrefs.SetInt("skins",skin);
            sk0.SetActive(false);
            sk1.SetActive(false);
            sk2.SetActive(false);
            sk3.SetActive(false);
            if (skin == 0) {
                sk0.SetActive(true);
            }
            if (skin == 1) {
                sk1.SetActive(true);
            }
            if (skin == 2) {
                sk2.SetActive(true);
            }
            if (skin == 3) {
                sk3.SetActive(true);
            }
            });
        // Each delay button updates both the saved and the local value, so the Delay label changes
        // at once. The start offset only changes on the next load.
        dljia.GetComponent<Button>().onClick.AddListener(() => {
            PlayerPrefs.SetInt("delays",PlayerPrefs.GetInt("delays")-1);
            delays--;
            });
        dljian.GetComponent<Button>().onClick.AddListener(() => {
            PlayerPrefs.SetInt("delays",PlayerPrefs.GetInt("delays")+1);
            delays++;
            });

        // Checkpoint branches: below 26 starts near the origin, then 26 to 59, 60 to 99 and 100 to
        // 2000 use later start points with song1 to song3. delays shifts X by 0.1 per step, e.g.
        // delays 3 at wasat 40 gives X 137.2.
        if(PlayerPrefs.GetInt("wasat") < 26f){
            this.gameObject.transform.position = new Vector3(delays*0.1f,0.5f,0);
        }
        else if(PlayerPrefs.GetInt("wasat") < 60f){
            this.gameObject.transform.position = new Vector3(delays*0.1f+136.9f,0.5f,166.16f);
            this.gameObject.GetComponent<AudioSource>().clip = (AudioClip)Resources.Load("song1", typeof(AudioClip));
        }
        else if(PlayerPrefs.GetInt("wasat") < 100f){
            this.gameObject.transform.position = new Vector3(delays*0.1f+323.2f, 0.5f, 387.26f);
            this.gameObject.GetComponent<AudioSource>().clip = (AudioClip)Resources.Load("song2", typeof(AudioClip));
        }
        else if(PlayerPrefs.GetInt("wasat") < 2000.5f){
            this.gameObject.transform.position = new Vector3(delays*0.1f+544.23f,0.5f,622.5f);
            this.gameObject.GetComponent<AudioSource>().clip = (AudioClip)Resources.Load("song3", typeof(AudioClip));
        }

    }

    // Update is called once per frame


    void Update()
    {
        if(Input.GetKeyDown(KeyCode.P)){
            ttt += 55;
        }
        if(Input.GetKeyDown(KeyCode.E)){
            ttt += 42;
        }
        if(Input.GetKeyDown(KeyCode.G)){
            ttt += 93;
        }
        if(Input.GetKeyDown(KeyCode.A)){
            ttt += 65;
        }
        if(Input.GetKeyDown(KeyCode.S)){
            ttt += 27;
        }
        if(Input.GetKeyDown(KeyCode.I)){
            ttt += 90;
        }
        if(ttt == 372){
            tt.SetActive(true);
        }else{
            tt.SetActive(false);
        }

        // All labels are rewritten every frame from the current fields.
        bfb.GetComponent<Text>().text = wasat.ToString() + "%";
        yb.GetComponent<Text>().text = "Your Best: " + yourbest.ToString() + "%";
        if(skin == 0){
            sknt.GetComponent<Text>().text = "Skin:default";
        }
        if(skin == 1){
            sknt.GetComponent<Text>().text = "Skin:headphone";
        }
        if(skin == 2){
            sknt.GetComponent<Text>().text = "Skin:light";
        }
        if(skin == 3){
            sknt.GetComponent<Text>().text = "Skin:domino";
        }
        dly.GetComponent<Text>().text = "Delay: " + delays.ToString();
        dianums.GetComponent<Text>().text = dia.ToString() + "/10";


        

        
        
        
        // After death or finish the end panel becomes clickable and fades in by 0.01 alpha per
        // frame, about 100 frames to reach 1.
        if(!alive || fin)
            {
                canv.GetComponent<CanvasGroup>().interactable = true;
                canv.GetComponent<CanvasGroup>().alpha += 0.01f;
            }


        // ongroundd still holds last frame's onground here, because it is copied only below. That
        // makes landed true for exactly one frame when touching down.
        if(onground && !ongroundd){
            landed = true;
        }else{
            landed = false;
        }

        if(landed && alive){
            Instantiate(landeff,this.gameObject.transform.position,landeff.transform.rotation);
        }

        ongroundd = onground;


        if (!start && alive)
        {
            if (Input.GetMouseButtonDown(0) || Input.GetKeyDown(KeyCode.Space))
            {
                // start is set before the flip check below, so the tap that starts the run also
                // flips direction if grounded.
                start = true;
            }
        }

        if (start)
        {
            this.gameObject.GetComponent<AudioSource>().enabled = true;
            
        }

        if (start) { 

            if(onground && alive)
            {
                if (Input.GetMouseButtonDown(0) || Input.GetKeyDown(KeyCode.Space))
                {
                    direction = !direction;
                }



            }
        }

    }

    void FixedUpdate()
    {
        if(start && alive){
            if (direction)
            {


                // Translate moves along local axes by a fixed 0.25996 per physics step.
                tf.Translate(new Vector3(0.25996f, 0, 0));


            }
            else
            {
                tf.Translate(new Vector3(0, 0, 0.25996f));


            }
        }
        
    }








    private void OnCollisionEnter(Collision collision)
    {
        // Both branches test alive, so only the first wall or end hit is handled.
        if(alive && collision.collider.tag == "wall"){
            alive = false;
            // Progress is (x+z)*100/1156, truncated. For example, (200, 0.5, 240) gives 44000/1156
            // = 38.06, saved as 38.
            wasat = (int)((this.gameObject.transform.position.x+this.gameObject.transform.position.z)*100/(Finall.x+Finall.z));
            PlayerPrefs.SetInt("wasat",wasat);
            // Width is wasat*4 and the shift is 200 - wasat*2. With a centred pivot, the left edge
            // stays where a 400-wide bar's would be. At 38 the bar is 152 wide and moves left 124.
            bar2.GetComponent<RectTransform>().sizeDelta = new Vector2(wasat*4,30);
            bar2.GetComponent<RectTransform>().position -= new Vector3(200-wasat*2,0,0);
            // A wall hit raises the best only when it is higher, while the end branch below always
            // overwrites it.
            if(wasat > PlayerPrefs.GetInt("yourbest")){
                PlayerPrefs.SetInt("yourbest",wasat);
                yourbest = wasat;
            }
            GameObject.Find("mcamera").GetComponent<AudioSource>().enabled = true;
            // Skins 0, 1 and 3 reuse the single dieff1 object by moving and activating it. Skin 2
            // spawns a fresh dieff2 copy.
            if(skin == 0 || skin == 1 || skin == 3){
                dieff1.transform.position = this.gameObject.transform.position;
                dieff1.SetActive(true);
            }
            if(skin == 2){
                Instantiate(dieff2,this.gameObject.transform.position,dieff2.transform.rotation);
            }
            this.gameObject.GetComponent<Rigidbody>().mass = 1000000f;
        }

        if(alive && collision.collider.tag == "end"){
            alive = false;
            wasat = (int)((this.gameObject.transform.position.x+this.gameObject.transform.position.z)*100/(Finall.x+Finall.z));
            PlayerPrefs.SetInt("wasat",wasat);
            bar2.GetComponent<RectTransform>().sizeDelta = new Vector2(wasat*4,30);
            bar2.GetComponent<RectTransform>().position -= new Vector3(200-wasat*2,0,0);
            PlayerPrefs.SetInt("yourbest",wasat);
            yourbest = wasat;
            this.gameObject.GetComponent<Rigidbody>().mass = 1000000f;
        }
    }
}
