/*
 * Plays an intro cutscene as a timed chain. Start shows the opening story objects, and each step
 * switches on one camera with its story object and turns the previous pair off. Each step then
 * uses Invoke to schedule a black-screen method, which calls the next step. Fades are driven
 * through the "ON" and "OFF" bools on BlackImageAnim's Animator. At the end it swaps to the
 * gameplay canvas, starts the level, stores 1 under "GameStory" in PlayerPrefs and deactivates its
 * own object. Invoke finds methods by their string names, so renaming a method without updating
 * its string breaks the chain.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class GameStory : MonoBehaviour
{
    public GameObject cam1;
    public GameObject cam2;
    public GameObject cam3;
    public GameObject cam4;

    public GameObject Cam1Story;
    public GameObject Cam1Story1;
    public GameObject Cam2Story;
    public GameObject Cam3Story;
    public GameObject Cam4Story;
    public GameObject Cam5Story;
    public GameObject startStory;
    public GameObject BlackImageAnim;
    public GameObject BlackImageCanvas;
    public GameObject GamePlayCanvas;
    public GameObject CrossHairimg;
    public  GameObject hitimage;

    // Start is called before the first frame update
    void Start()
    {
        StartCam();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void StartCam()
    {
        Cam1Story1.SetActive(true);
        startStory.SetActive(true);
        // Delays add up as follows: cam1 at 10 s, cam2 at 20 s, cam3 at 35 s, cam4 at 37 s, the
        // ending at 42 s and the tutorial closing at 48 s.
        Invoke("BlackScreenAnimStartCam",10f);
    }
    public void CallCam1()
    {        
        cam1.SetActive(true);
        Cam1Story.SetActive(true);
        Cam1Story1.SetActive(false);
        startStory.SetActive(false);
        Invoke("BlackScreenAnimStart",10f);
    }
    public void CallCam2()
    {
        cam1.SetActive(false);
        Cam1Story.SetActive(false);
        cam2.SetActive(true);
        Cam2Story.SetActive(true);
        Invoke("BlackScreenAnimEnd",15f);

    }
    public void CallCam3()
    {        
        cam2.SetActive(false);
        Cam2Story.SetActive(false);
        cam3.SetActive(true);
        Cam3Story.SetActive(true);       
        Invoke("BlackScreenAnimStat3",2f);
    }
    public void CallCam4()
    {
        BlackImageAnim.GetComponent<Animator>().SetBool("ON",true);
        cam3.SetActive(false);
        Cam3Story.SetActive(false);
        cam4.SetActive(true);
        // Cam4Story is never activated here; enabling its splineMove component starts the shot.
        Cam4Story.GetComponent<SWS.splineMove>().enabled = true;               
        Invoke("BlackScreenAnimStat4",3f);
    }    
    public void BlackScreenAnimStartCam()
    {
        BlackImageAnim.SetActive(true);
        CallCam1();
    }
    public void BlackScreenAnimStart()
    {
        BlackImageAnim.SetActive(true);       
        CallCam2();
    }
    public void BlackScreenAnimEnd()
    {
        BlackImageAnim.SetActive(true);
        BlackImageAnim.GetComponent<Animator>().SetBool("ON",true);           
        CallCam3();
    }  
    public void BlackScreenAnimStat3()
    {
        BlackImageAnim.SetActive(true);
        BlackImageAnim.GetComponent<Animator>().SetBool("OFF",true);
        CallCam4();
    }
    public void BlackScreenAnimStat4()
    {
        BlackImageAnim.GetComponent<Animator>().SetBool("OFF",true);
        Invoke("EndStoreyMethod",2f);
    }   
    public void EndStoreyMethod()
    {
           Cam5Story.SetActive(true);
        hitimage.SetActive(false);
        BlackImageAnim.SetActive(false);
        // Both timers start together, so the fade to black begins after 4 s and CLoseTutorial runs
        // 2 s later.
        Invoke("BlackScreen", 4f);
        Invoke("CLoseTutorial",6f);
    }
    public void BlackScreen()
    {
     
        BlackImageAnim.SetActive(true);
        BlackImageAnim.GetComponent<Animator>().SetBool("ON", true);
      
    }

    private void CLoseTutorial()
    {
        BlackImageAnim.SetActive(false);
        BlackImageCanvas.SetActive(false);
        GamePlayCanvas.SetActive(true);       
        // FindObjectOfType returns null when no levelManager is in the scene, and StartLevel is
        // then called on null.
        FindObjectOfType<levelManager>().StartLevel();        
        CrossHairimg.GetComponent<Image>().enabled = true;
        PlayerPrefs.SetInt("GameStory", 1);
        this.gameObject.SetActive(false);


    }
    
    
}
