/*
 * Runs a level's opening: Start either shows an intro panel whose message is typed out letter by
 * letter with a click sound, or goes straight into play. The static help flag picks the path. On
 * the intro path, timecall runs, then typingstart, then TypeText, which shows playBtn and starts
 * the music once the full text is shown. GamePlayActive pauses the music, shows the play objects
 * and starts the boss movers, and avd arms the six guns a second later. Escape leaves for the Menu
 * scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class StartManagerLevelthree : MonoBehaviour
{
    /// <summary>
    /// Static, so it keeps its value across scene loads; Start clears it after reading it, so the
    /// intro plays once per true setting.
    /// </summary>
    public static bool help =false;
        public void Awake()
     {
             // Needs a scene object named soundController with an AudioSource; an unsaved sound
             // preference reads as 0, which mutes it.
             soundController=GameObject.Find("soundController").GetComponent<AudioSource>();
    
        soundController.volume=PlayerPrefs.GetFloat("sound");
    }
    void Start ()
    {
        if(help)
        {
            help=false;
          
            playBtn.SetActive(false);
            // Zero delay still runs timecall after Start returns, so the panel hidden below is
            // shown again by timecall.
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
                // Holds only when AllText starts empty: message Go gives G, then Go, and playBtn
                // shows on the second letter; an empty message never shows it.
                if (AllText.text==message)
                {   playBtn.SetActive(true);
                    soundController.Play();
    
                }
                yield return new WaitForSeconds(letterPause);
            }
        }
      void Update ()
         {
        if(Input.GetKeyDown("escape"))
        {
    
        if (GameObject.Find("Environment")!=null)
    
          Destroy(GameObject.Find("Environment"));
    
            Application.LoadLevel("Menu");
        }
    }
    public void timecall()
    {
        panel.SetActive(true);
        Invoke("typingstart",.5f);
    }

    public GameObject boss,bossgaurd;
public void GamePlayActive()
{
    soundController.Pause ();
    panel.SetActive(false);
    gamePlay.SetActive(true);
    player.SetActive(true);
    Invoke("avd",1f);
   
    pause.SetActive(true);
    cash.SetActive(true);
  boss.GetComponent<iMove>().enabled = true;
  bossgaurd.GetComponent<iMove>().enabled = true;
    // Deactivating this object right away does not cancel the pending avd Invoke, so the guns and
    // HUD still switch on after one second.
    this.gameObject.SetActive(false);
    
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
    this.gameObject.SetActive(false);
}


    public GameObject gaud1,gaud2,gaud3,gamePlay,player,playBtn;
    public GameObject gun1, gun2, gun3, gun4, gun5, gun6;

    public GameObject panel,cash,pause,cam,canvas2;
    public Text AllText;
    public string message;
    public AudioClip typingSound;
        public AudioSource soundController;
    public float letterPause = 0.2f;
}
