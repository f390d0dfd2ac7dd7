/*
 * Same opening flow as the level-three manager, without the boss movers: the static help flag
 * chooses between an intro panel with a typed message and going straight into play. On the intro
 * path, timecall, typingstart and TypeText run in that order, and the play button and music appear
 * only after the last letter. GamePlayActive shows the play objects, and one second later avd
 * enables the six Gun components, shows canvas2 and deactivates this manager's object.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class StartManagerLeveltwo : MonoBehaviour
{
    public static bool help=false;
    public void Awake()
     {
             soundController=GameObject.Find("soundController").GetComponent<AudioSource>();
    
        soundController.volume=PlayerPrefs.GetFloat("sound");
    }
    void Start ()
    {
        
        if(help)
        {
            // Cleared right away, so a later Start skips the intro unless the flag is set true
            // again.
            help=false;
          
            playBtn.SetActive(false);
            Invoke("timecall",0f);
            cash.SetActive(false);
            pause.SetActive(false);
            panel.SetActive(false);
        }
        else
        {
        GamePlayActive();
        }
        
    }
    public void typingstart()
    {
        StartCoroutine(TypeText());
    }
     IEnumerator TypeText () {
             foreach (char alphabet in message.ToCharArray()) {
                 AllText.text += alphabet;
            AudioSource.PlayClipAtPoint(typingSound, cam.transform.position,PlayerPrefs.GetFloat("sound"));
                // Compares the whole text to message, so any starting text in AllText keeps the
                // play button hidden.
                if (AllText.text==message)
                {   playBtn.SetActive(true);
                    soundController.Play();
    
                }
                yield return new WaitForSeconds(letterPause);
            }
        }
    public void timecall()
    {
        panel.SetActive(true);
        Invoke("typingstart",.5f);
    }
    void Update ()
    {
        if(Input.GetKeyDown("escape"))
        {
    
        // Removes Environment before loading Menu, only when one is found by name.
        if (GameObject.Find("Environment")!=null)
    
          Destroy(GameObject.Find("Environment"));
    
            Application.LoadLevel("Menu");
        }
    }
    public void GamePlayActive()
{
    soundController.Pause ();
    panel.SetActive(false);
    gamePlay.SetActive(true);
    player.SetActive(true);
    Invoke("avd",1f);
   
    pause.SetActive(true);
    cash.SetActive(true);
 
    
}
public void avd()
{
    gun1.GetComponent<Gun>().enabled=true;
    gun2.GetComponent<Gun>().enabled=true;
    gun3.GetComponent<Gun>().enabled=true;
    gun4.GetComponent<Gun>().enabled=true;
    gun5.GetComponent<Gun>().enabled=true;
    gun6.GetComponent<Gun>().enabled=true;
    canvas2.SetActive(true);
    // Runs after the guns are armed, ending this manager's part in the level.
    this.gameObject.SetActive(false);
}


    public GameObject gamePlay,player,playBtn;
    public GameObject gun1, gun2, gun3, gun4, gun5, gun6;

    public GameObject panel,cash,pause,cam,canvas2;
    public Text AllText;
    public string message;
    public AudioClip typingSound;
        public AudioSource soundController;
    public float letterPause = 0.2f;

}
