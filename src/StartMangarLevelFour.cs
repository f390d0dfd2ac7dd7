/*
 * Level-four opening flow, the same as the other managers: the static help flag chooses between a
 * typed intro panel and going straight into play. Unlike them, it has no escape handling, and avd
 * leaves this object active after it enables the guns and canvas2.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class StartMangarLevelFour : MonoBehaviour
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
            help=false;
          
            // The intro path hides the play button and HUD until the typed message ends.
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
                // An empty message skips the loop, so the play button and music never appear.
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
    public void GamePlayActive()
{
    soundController.Pause ();
    panel.SetActive(false);
    gamePlay.SetActive(true);
    player.SetActive(true);
    // The guns switch on one second after play begins, not at once.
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
