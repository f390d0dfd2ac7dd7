/*
 * Runs the main menu scene: the main buttons, music and sound settings kept in PlayerPrefs, a gun
 * shop that spends the stored "totalcash" and sets "unlockgunN" flags, and a level-select view. In
 * the level-select view, picking a mission flies firstCamera along a path toward a named target,
 * opens a briefing panel, types its text and then loads that level's scene. Static flags
 * (gunselection, levelSelection, settingDialog, missionDetailDialog, animationRun, inAppBool,
 * quitDialog) record which view or dialog is open. They outlive a scene reload, so Start reads
 * them to rebuild the matching view, and Update reads them to route the Escape key. When a static
 * UserInterface.levelNcomplete flag is set while levelSelection is true, Update clears it and
 * opens the next mission's briefing through a short Invoke.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections;


/// <summary>
/// Almost every method is a button handler or an Invoke target. Invoke finds its target by the
/// string name at run time, such as "mission2btnclick", "gunDelay", "AllDetailHide" or
/// "ShowTargetGm". Renaming one of those methods makes the delayed call do nothing, and the
/// compiler gives no error.
/// </summary>
public class menu : MonoBehaviour
{
    public GameObject comingsoon;
    /// <summary>
    /// Start loads this from PlayerPrefs "totalcash" and shows it in highscroe. Purchasebtnclick
    /// reads and writes the stored value through the purchase field and does not touch this one, so
    /// after a purchase this static still holds the balance from the last Start.
    /// </summary>
    public static int totalMcash = 0;
    /// <summary>
    /// This picks the briefing text for the current missionNumber (1 to 15). Any other value
    /// leaves message empty, so TypeText types nothing and never shows the play button.
    /// </summary>
    public void startwriting()
    {
        message = string.Empty;
        if (missionNumber == 1)
        {
            message = message1;
        }
        if (missionNumber == 2)
        {
            message = message2;
        }
        if (missionNumber == 3)
        {
            message = message3;
        }
        if (missionNumber == 4)
        {
            message = message4;
        }
        if (missionNumber == 5)
        {
            message = message5;
        }
        if (missionNumber == 6)
        {
            message = message6;
        }
        if (missionNumber == 7)
        {
            message = message7;
        }
        if (missionNumber == 8)
        {
            message = message8;
        }
        if (missionNumber == 9)
        {
            message = message9;
        }
        if (missionNumber == 10)
        {
            message = message10;
        }
        if (missionNumber == 11)
        {
            message = message11;
        }
        // This repeats the missionNumber == 8 case. It assigns the same string, so the result does
        // not change.
        if (missionNumber == 8)
        {
            message = message8;
        }
        if (missionNumber == 12)
        {
            message = message12;
        }
        if (missionNumber == 13)
        {
            message = message13;
        }
        if (missionNumber == 14)
        {
            message = message14;
        }
        if (missionNumber == 15)
        {
            message = message15;
        }
        // TypeText appends to AllText and treats typing as finished only when AllText equals
        // message, so AllText must be empty before this runs. If AllText already holds text, the
        // two never match, animationRun stays true and playbtn1 stays hidden.
        StartCoroutine(TypeText());
    }

    /// <summary>
    /// Types message one character per step. Each step appends a character and plays typingSound at
    /// the "sound" volume, then waits letterPause seconds. Example: message "Go" with letterPause
    /// 0.05 gives "G", a wait, then "Go", which equals message, so the play button appears,
    /// followed by one last wait of about 0.05 s. While missionDetailDialog is false the loop still
    /// runs and waits but appends nothing.
    /// </summary>
    private IEnumerator TypeText()
    {
        foreach (char alphabet in message.ToCharArray())

        {
            if (missionDetailDialog)
            {
                AllText.text += alphabet;
                AudioSource.PlayClipAtPoint(typingSound, cam.transform.position, PlayerPrefs.GetFloat("sound"));
            }
            // The whole string is compared after every character, so the play button appears on
            // the step that completes the text. Setting animationRun false here is what lets
            // Update close the briefing with Escape.
            if (AllText.text == message)
            {
                animationRun = false;

                //Do something, this means the word scrolling has finished.
                playbtn1.SetActive(true);
            }
            // WaitForSeconds counts scaled time. Start sets Time.timeScale to 1 so that a scene
            // left paused does not freeze the typing.
            yield return new WaitForSeconds(letterPause);
        }
    }
    public GameObject shopbtn;
    public GameObject inAppGO;
    public GameObject cash;
    public GameObject title;
    public GameObject shopManagerGm;
    public GameObject firstCamera;
    public GameObject musicon;
    public GameObject soundon;
    public GameObject soundoff;
    public GameObject musicoff;
    public GameObject menuCamera;
    public GameObject menuButtonGm;
    public GameObject levelButtonGm;
    /// <summary>
    /// These fifteen briefing panels are switched on one at a time by the MissionNDetailFun
    /// methods. AllDetailHide and HideTargetGM switch all of them off together.
    /// </summary>
    public GameObject Mission1DetailGM;
    public GameObject Mission2DetailGM;
    public GameObject Mission3DetailGM;
    public GameObject Mission4DetailGM;
    public GameObject Mission5DetailGM;
    public GameObject Mission6DetailGM;
    public GameObject Mission7DetailGM;
    public GameObject Mission8DetailGM;
    public GameObject Mission9DetailGM;
    public GameObject Mission10DetailGM;
    public GameObject Mission11DetailGM;
    public GameObject Mission12DetailGM;
    public GameObject Mission13DetailGM;
    public GameObject Mission14DetailGM;
    public GameObject Mission15DetailGM;

    /// <summary>
    /// These objects carry Button components. Start makes each one interactable when its
    /// "LevelNLock" pref is 1, and ShowTargetGm and HideTargetGM show and hide all fifteen
    /// together. The eleventh one is named L11a.
    /// </summary>
    public GameObject L1;
    public GameObject L2;
    public GameObject L3;
    public GameObject L4;
    public GameObject L5;
    public GameObject L6;
    public GameObject L7;
    public GameObject L8;
    public GameObject L9;
    public GameObject L10;
    public GameObject L11a;
    public GameObject L12;
    public GameObject L13;
    public GameObject L14;
    public GameObject L15;
    public GameObject backToMenu;
    public GameObject quitGO;
    public GameObject yesGO;
    public GameObject noGO;
    public GameObject settingGO;
    /// <summary>
    /// Gun panels and their matching y markers. Each gunNdetailbtnclick shows the pair for one gun
    /// and hides the other five pairs.
    /// </summary>
    public GameObject gun1Detail;
    public GameObject gun2Detail;
    public GameObject gun3Detail;
    public GameObject gun4Detail;
    public GameObject gun5Detail;
    public GameObject gun6Detail;
    public GameObject y1;
    public GameObject y2;
    public GameObject y3;
    public GameObject y4;
    public GameObject y5;
    public GameObject y6;

    /// <summary>
    /// Camera paths handed to firstCamera's iMove.pathContainer by the mission methods.
    /// Target1PathBack is the return flight used when a briefing closes.
    /// </summary>
    public PathManager Target1Path;
    public PathManager Target1PathBack;
    public PathManager Target2Path;
    public PathManager Target3Path;
    public PathManager Target4Path;
    public PathManager Target5Path;
    public PathManager Target6Path;
    /// <summary>
    /// Start sets this to firstCamera's iMove component. The mission methods set pathContainer and
    /// currentPoint through GetComponent&lt;iMove&gt;() and then call obj1.StartMove(), so both
    /// must refer to the same component, and Start must have run first.
    /// </summary>
    public iMove obj1;
    /// <summary>
    /// Looked up by object name on each mission click. GameObject.Find returns null when no active
    /// object has that name, and reading .transform on null then throws.
    /// </summary>
    public Transform enemyTransform;
    private RaycastHit hit;

    /// <summary>
    /// Fill amounts from 0 to 1 that mirror the stored "music" and "sound" values. Awake fills them
    /// from PlayerPrefs, and the volume buttons write them back.
    /// </summary>
    public Image musicBar;
    public Image soundBar;

    /// <summary>
    /// Stat bars for the selected gun. Each gunNdetailbtnclick sets its own three values, and Start
    /// sets the first gun's values.
    /// </summary>
    public Image damagePower;
    public Image rofPower;
    public Image aPower;

    public AudioClip click;
    public AudioClip errorsound;
    public AudioClip whooshSound;
    /// <summary>
    /// cam's AudioSource plays music at the "music" volume, together with cam3's. Every click and
    /// error clip plays at cam's position. cam2's AudioSource takes the "sound" volume.
    /// </summary>
    public GameObject cam;
    public GameObject cam2;
    public GameObject cam3;
    public int i = 0;
    /// <summary>
    /// Holds the cash balance during a purchase. It is loaded from "totalcash", reduced by the
    /// price and written back, and Start resets it to 0.
    /// </summary>
    public int purchase = 0;
    /// <summary>
    /// Text that shows the current cash balance. Start and each successful purchase rewrite it.
    /// </summary>
    public Text highscroe;

    /// <summary>
    /// While level1rotatbool is true, Update tints L1, L11 and level1rotat green and spins
    /// level1rotat. Start clears all six rotat flags.
    /// </summary>
    public GameObject level1rotat;
    public GameObject level2rotat;
    public GameObject level3rotat;
    public GameObject level4rotat;
    public GameObject level5rotat;
    public GameObject level6rotat;
    public GameObject L11;
    public GameObject L22;
    public GameObject L33;
    public GameObject L44;
    public GameObject L55;
    public GameObject L66;
    public GameObject L77;
    public GameObject p2;
    public GameObject p3;
    public GameObject p4;
    public GameObject p5;
    public GameObject p6;
    public GameObject p7;
    public GameObject p8;
    public GameObject p9;
    public GameObject p10;
    public GameObject p11;
    public GameObject p12;
    public GameObject p13;
    public GameObject p14;
    public GameObject p15;
    public GameObject lock2;
    public GameObject lock3;
    public GameObject lock4;
    public GameObject lock5;
    public GameObject lock6;
    public GameObject lock7;

    /// <summary>
    /// Visible in the gun-selection view and hidden in the main menu and level-select views.
    /// </summary>
    public GameObject secondcamera;
    /// <summary>
    /// Gun N+1 in the shop pairs with purchasebtnN and nextbtnN. Depending on "unlockgunN", one of
    /// the two is visible. nextbtn0 belongs to the first gun, which has no purchase button.
    /// purchased is shown after a buy when store is true.
    /// </summary>
    public GameObject purchasebtn1;
    public GameObject purchasebtn2;
    public GameObject purchasebtn3;
    public GameObject purchased;
    public GameObject purchasebtn4;
    public GameObject purchasebtn5;
    public GameObject nextbtn0;
    public GameObject nextbtn1;
    public GameObject nextbtn2;
    public GameObject nextbtn3;
    public GameObject nextbtn4;
    public GameObject nextbtn5;
    /// <summary>
    /// Overlay switched on just before each LoadLevel call, and switched off again by Start.
    /// </summary>
    public GameObject Loading;

    public bool level1rotatbool = false;
    public bool level2rotatbool = false;
    public bool level3rotatbool = false;
    public bool level4rotatbool = false;
    public bool level5rotatbool = false;
    public bool level6rotatbool = false;
    /// <summary>
    /// store is true when the shop was opened from startbtnclickStore and false through the other
    /// entries. It decides whether the purchased object is shown.
    /// </summary>
    public static bool store = false;
    /// <summary>
    /// gunselection and levelSelection choose the view: both false is the main menu, gunselection
    /// true is the gun shop, and levelSelection alone is level select. They are static, so the
    /// values set before a reload decide which branch of Start runs afterwards.
    /// </summary>
    public static bool gunselection = false;
    public static bool levelSelection = false;
    public static bool soundSelection = false;
    /// <summary>
    /// quitDialog is flipped by ExitBtnClick and cleared by nobtnclick. settingDialog is true while
    /// the settings panel is open, and Update then sends Escape to settingclosebtnclick.
    /// </summary>
    public static bool quitDialog = false;
    public static bool settingDialog = false;
    /// <summary>
    /// missionDetailDialog is true while a briefing is open, and TypeText only appends characters
    /// while it is true. animationRun is true from a mission click until the text is fully typed,
    /// and during that time Escape cannot close the briefing.
    /// </summary>
    public static bool missionDetailDialog = false;
    public static bool animationRun = false;
    /// <summary>
    /// While inAppBool is true, Escape only closes the in-app panel, and every other Escape route
    /// in Update is skipped.
    /// </summary>
    public static bool inAppBool = false;

    /// <summary>
    /// The cash warning is hidden and shown through its alpha, not SetActive, so the object stays
    /// active and keeps its place in the layout.
    /// </summary>
    public Text notenoughmoney;
    /// <summary>
    /// Awake replaces this with the AudioSource found on the "BG3" object. Entering gun selection
    /// pauses it, and menustartbtn and backtomenu play it.
    /// </summary>
    public AudioSource bg3;
    public Text AllText;
    public GameObject image;
    public GameObject title12;
    /// <summary>
    /// Lets ExitBtnClick request the interstitial ad only once between Start calls. backtomenu also
    /// calls Start, which resets it.
    /// </summary>
    bool isadshow = false;
    /// <summary>
    /// Clearing inAppBool hands Escape back to the normal routing in Update. The cash warning is
    /// hidden as well, because the failed-purchase path shows it.
    /// </summary>
    public void PlusBtnClickClose()
    {
        inAppGO.SetActive(false);
        inAppBool = false;
        HideCashMessage();
    }
    public void PlusBtnClick()
    {
       
       
    }

    /// <summary>
    /// Loads Level13a at once, without the Loading overlay, click sound or ad call that the
    /// PlaybtnClick methods use.
    /// </summary>
    public void level6btnclick()
    {
        Application.LoadLevel("Level13a");
    }
    /// <summary>
    /// PlayClipAtPoint makes a temporary source at cam's position. The volume is read from "sound"
    /// on every call, so a settings change applies to the next click.
    /// </summary>
    public void errorbtnclick()
    {
        AudioSource.PlayClipAtPoint(errorsound, cam.transform.position, PlayerPrefs.GetFloat("sound"));
    }



    
    public GameObject azzz;
    /// <summary>
    /// Color is a struct, so the copy is edited and assigned back. Setting only its alpha to 0
    /// hides the text and leaves its RGB unchanged.
    /// </summary>
    public void HideCashMessage()
    {
        notenoughmoney = notenoughmoney.GetComponent<Text>();
        Color color = notenoughmoney.color;

        color.a = 0;

        notenoughmoney.color = color;

    }
    /// <summary>
    /// The same alpha edit as HideCashMessage, with alpha 1, which makes the warning fully opaque.
    /// </summary>
    public void ShowCashMessage()
    {
        notenoughmoney = notenoughmoney.GetComponent<Text>();
        Color color = notenoughmoney.color;

        color.a = 1;

        notenoughmoney.color = color;

    }


    /// <summary>
    /// GunHanddle.gunnumber is set by the gun detail buttons and picks the price: 1 costs 3000, 2
    /// costs 7000, 3 costs 12000, 4 costs 22000 and 5 costs 35000. gunnumber 0 matches no branch,
    /// so nothing happens. Example: a balance of 10000 with gunnumber 2 leaves 3000, saves
    /// "totalcash" = 3000 and "unlockgun2" = 1, swaps purchasebtn2 for nextbtn2 and shows 3000. A
    /// balance exactly equal to the price succeeds because the test is &gt;=. A short balance plays
    /// the error sound, shows the warning and saves nothing.
    /// </summary>
    public void Purchasebtnclick()
    {
        // The balance is read fresh from PlayerPrefs, not from totalMcash, so the stored value is
        // what gets charged.
        purchase = PlayerPrefs.GetInt("totalcash");
        if (GunHanddle.gunnumber == 1)
        {
            if (purchase >= 3000)
            {


                purchase = purchase - 3000;
                PlayerPrefs.SetInt("totalcash", purchase);
                PlayerPrefs.SetInt("unlockgun1", 1);
                purchasebtn1.SetActive(false);
                nextbtn1.SetActive(true);
                highscroe.text = purchase.ToString();
                if (store == true)
                {
                    purchased.SetActive(true);
                }
                else
                {
                    purchased.SetActive(false);
                }
            }
            else
            {
                errorbtnclick();

                PlusBtnClick();
                ShowCashMessage();
            }
        }
        if (GunHanddle.gunnumber == 2)
        {
            if (purchase >= 7000)
            {


                purchase = purchase - 7000;
                PlayerPrefs.SetInt("totalcash", purchase);
                PlayerPrefs.SetInt("unlockgun2", 1);
                purchasebtn2.SetActive(false);
                nextbtn2.SetActive(true);
                highscroe.text = purchase.ToString();
                if (store == true)
                {
                    purchased.SetActive(true);
                }
                else
                {
                    purchased.SetActive(false);
                }
            }
            else
            {
                errorbtnclick();

                PlusBtnClick();
                ShowCashMessage();
            }
        }
        if (GunHanddle.gunnumber == 3)
        {
            if (purchase >= 12000)
            {


                purchase = purchase - 12000;
                PlayerPrefs.SetInt("totalcash", purchase);
                PlayerPrefs.SetInt("unlockgun3", 1);
                purchasebtn3.SetActive(false);
                nextbtn3.SetActive(true);
                highscroe.text = purchase.ToString();
            }
            else
            {
                errorbtnclick();

                PlusBtnClick();
                ShowCashMessage();
                if (store == true)
                {
                    purchased.SetActive(true);
                }
                else
                {
                    purchased.SetActive(false);
                }
            }
        }
        if (GunHanddle.gunnumber == 4)
        {
            if (purchase >= 22000)
            {


                purchase = purchase - 22000;
                PlayerPrefs.SetInt("totalcash", purchase);
                PlayerPrefs.SetInt("unlockgun4", 1);
                purchasebtn4.SetActive(false);
                nextbtn4.SetActive(true);
                highscroe.text = purchase.ToString();
            }
            else
            {
                errorbtnclick();

                PlusBtnClick();
                ShowCashMessage();
            }
        }
        if (GunHanddle.gunnumber == 5)
        {
            if (purchase >= 35000)
            {


                purchase = purchase - 35000;
                PlayerPrefs.SetInt("totalcash", purchase);
                PlayerPrefs.SetInt("unlockgun5", 1);
                purchasebtn5.SetActive(false);
                nextbtn5.SetActive(true);
                highscroe.text = purchase.ToString();
            }
            else
            {
                errorbtnclick();

                PlusBtnClick();
                ShowCashMessage();
                if (store == true)
                {
                    purchased.SetActive(true);
                }
                else
                {
                    purchased.SetActive(false);
                }
            }
        }

    }


    /// <summary>
    /// Also called directly by backtomenu. First it unlocks level buttons from prefs, then it
    /// restores timeScale, resets the shop widgets, rebuilds the view chosen by the static flags,
    /// and finally loads the balance.
    /// </summary>
    void Start()
    {
        isadshow = false;
        // A pref value of exactly 1 makes a button interactable. Any other value, including a
        // missing key read as 0, leaves the Inspector's setting as it is. L1 is never changed
        // here. From level 7 on, the keys carry an "a" suffix, such as "Level7aLock".
        if (PlayerPrefs.GetInt("Level2Lock") == 1)
        {
            L2.GetComponent<Button>().interactable = true;
        }
        if (PlayerPrefs.GetInt("Level3Lock") == 1)
        {
            L3.GetComponent<Button>().interactable = true;
        }
        if (PlayerPrefs.GetInt("Level4Lock") == 1)
        {
            L4.GetComponent<Button>().interactable = true;
        }
        if (PlayerPrefs.GetInt("Level5Lock") == 1)
        {
            L5.GetComponent<Button>().interactable = true;
        }
        if (PlayerPrefs.GetInt("Level6Lock") == 1)
        {
            L6.GetComponent<Button>().interactable = true;
        }
        if (PlayerPrefs.GetInt("Level7aLock") == 1)
        {
            L7.GetComponent<Button>().interactable = true;
        }
        if (PlayerPrefs.GetInt("Level8aLock") == 1)
        {
            L8.GetComponent<Button>().interactable = true;
        }
        if (PlayerPrefs.GetInt("Level9aLock") == 1)
        {
            L9.GetComponent<Button>().interactable = true;
        }
        if (PlayerPrefs.GetInt("Level10aLock") == 1)
        {
            L10.GetComponent<Button>().interactable = true;
        }
        if (PlayerPrefs.GetInt("Level11aLock") == 1)
        {
            L11a.GetComponent<Button>().interactable = true;
        }
        if (PlayerPrefs.GetInt("Level12aLock") == 1)
        {
            L12.GetComponent<Button>().interactable = true;
        }
        if (PlayerPrefs.GetInt("Level13aLock") == 1)
        {
            L13.GetComponent<Button>().interactable = true;
        }
        if (PlayerPrefs.GetInt("Level14aLock") == 1)
        {
            L14.GetComponent<Button>().interactable = true;
        }
        if (PlayerPrefs.GetInt("Level15aLock") == 1)
        {
            L15.GetComponent<Button>().interactable = true;
        }

        // Invoke delays and WaitForSeconds both use scaled time. If a level left timeScale at 0,
        // the briefing delays and the typing here would never advance.
        Time.timeScale = 1;

        HideCashMessage();
        inAppGO.SetActive(false);
        Loading.SetActive(false);
        // firstCamera's Camera stays off unless the level-select view is being rebuilt, in which
        // case the branch below switches it back on.
        firstCamera.GetComponent<Camera>().enabled = false;
        // Coming back to level select with gunselection false keeps the
        // UserInterface.levelNcomplete flags, so Update can open the next briefing. Every other
        // combination clears all fifteen flags, so a stale completion cannot open a briefing
        // later.
        if (levelSelection && !gunselection)
        {
            gunselection = false;
            settingDialog = false;
            missionDetailDialog = false;
            firstCamera.GetComponent<Camera>().enabled = true;

        }
        else
        {
            UserInterface.level1complete = false;
            UserInterface.level2complete = false;
            UserInterface.level3complete = false;
            UserInterface.level4complete = false;
            UserInterface.level5complete = false;
            UserInterface.level6complete = false;
            UserInterface.level7complete = false;
            UserInterface.level8complete = false;
            UserInterface.level9complete = false;
            UserInterface.level10complete = false;
            UserInterface.level11complete = false;
            UserInterface.level12complete = false;
            UserInterface.level13complete = false;
            UserInterface.level14complete = false;
            UserInterface.level15complete = false;
        }
        // Resets the shop to the first gun with every purchase and next button hidden. The
        // unlockgun checks below then turn on the next buttons of owned guns.
        y1.SetActive(true);
        y2.SetActive(false);
        y3.SetActive(false);
        y4.SetActive(false);
        y5.SetActive(false);
        y6.SetActive(false);
        purchasebtn1.SetActive(false);
        purchasebtn2.SetActive(false);
        purchasebtn3.SetActive(false);
        purchasebtn4.SetActive(false);
        purchasebtn5.SetActive(false);
        nextbtn1.SetActive(false);
        nextbtn2.SetActive(false);
        nextbtn3.SetActive(false);
        nextbtn4.SetActive(false);
        nextbtn5.SetActive(false);
        // Branch order matters. Both flags false gives the main menu. The second test can only
        // pass when gunselection is true, because both-false was taken above, so it builds the gun
        // shop. The third branch is reached only when gunselection is false and levelSelection is
        // true, and it builds level select. Every branch assigns obj1 and resets the field of view
        // to 65.
        if (gunselection == false && levelSelection == false)
        {
            secondcamera.SetActive(false);
            obj1 = firstCamera.GetComponent<iMove>();
            firstCamera.GetComponent<Camera>().fieldOfView = 65;
            menuCamera.SetActive(true);
            menuButtonGm.SetActive(true);
            levelButtonGm.SetActive(false);
            firstCamera.SetActive(true);
            backToMenu.SetActive(false);
            shopManagerGm.SetActive(false);
            GunHide();
            title.SetActive(true);
            HideTargetGM();
        }
        else if (gunselection == true || levelSelection == false)
        {
            secondcamera.SetActive(true);
            obj1 = firstCamera.GetComponent<iMove>();
            firstCamera.GetComponent<Camera>().fieldOfView = 65;
            menuCamera.SetActive(false);
            menuButtonGm.SetActive(false);
            shopManagerGm.SetActive(true);
            title.SetActive(false);
            backToMenu.SetActive(true);
            GunHide();
        }
        else if (gunselection == false || levelSelection == true)
        {

            firstCamera.SetActive(true);
            obj1 = firstCamera.GetComponent<iMove>();
            firstCamera.GetComponent<Camera>().fieldOfView = 65;
            menuCamera.SetActive(false);
            menuButtonGm.SetActive(false);

            title.SetActive(false);
            backToMenu.SetActive(true);
            GunHide();
            // menustartbtn also sets the flags to level select, plays the click sound and bg3, and
            // hides the banner through AdsManager.Instance. A rebuilt level view therefore sounds
            // like a button press.
            menustartbtn();

            shopManagerGm.SetActive(false);

            ShowTargetGm();
            secondcamera.SetActive(false);
            levelButtonGm.SetActive(true);
        }
        level1rotatbool = false;
        level2rotatbool = false;
        level3rotatbool = false;
        level4rotatbool = false;
        level5rotatbool = false;
        level6rotatbool = false;
        // For each gun whose "unlockgunN" pref is 1, its next button is shown. The gun detail
        // buttons later hide the buttons that belong to other guns.
        if (PlayerPrefs.GetInt("unlockgun1") == 1)
        {
            purchasebtn1.SetActive(false);
            nextbtn1.SetActive(true);
        }
        if (PlayerPrefs.GetInt("unlockgun2") == 1)
        {

            purchasebtn2.SetActive(false);
            nextbtn2.SetActive(true);
        }
        if (PlayerPrefs.GetInt("unlockgun3") == 1)
        {

            purchasebtn3.SetActive(false);
            nextbtn3.SetActive(true);
        }
        if (PlayerPrefs.GetInt("unlockgun4") == 1)
        {


            purchasebtn4.SetActive(false);
            nextbtn4.SetActive(true);
        }
        if (PlayerPrefs.GetInt("unlockgun5") == 1)
        {


            purchasebtn5.SetActive(false);
            nextbtn5.SetActive(true);
        }

        purchase = 0;
        // These match gun1detailbtnclick, because the shop opens on the first gun.
        damagePower.fillAmount = 0.4f;
        rofPower.fillAmount = 0.52f;
        aPower.fillAmount = 0.4f;
        highscroe = highscroe.GetComponent<Text>();
        totalMcash = PlayerPrefs.GetInt("totalcash");
        highscroe.text = totalMcash.ToString();





    }
    /// <summary>
    /// Hides only the fifteen briefing panels. Update invokes it 2 seconds after Escape closes a
    /// briefing. HideTargetGM also hides the level buttons and backToMenu.
    /// </summary>
    public void AllDetailHide()
    {
        Mission1DetailGM.SetActive(false);
        Mission2DetailGM.SetActive(false);
        Mission3DetailGM.SetActive(false);
        Mission4DetailGM.SetActive(false);
        Mission5DetailGM.SetActive(false);
        Mission6DetailGM.SetActive(false);
        Mission7DetailGM.SetActive(false);
        Mission8DetailGM.SetActive(false);
        Mission9DetailGM.SetActive(false);
        Mission10DetailGM.SetActive(false);
        Mission11DetailGM.SetActive(false);
        Mission12DetailGM.SetActive(false);
        Mission13DetailGM.SetActive(false);
        Mission14DetailGM.SetActive(false);
        Mission15DetailGM.SetActive(false);
    }
    /// <summary>
    /// Runs after every Update each frame. Whenever both view flags are false, the level buttons,
    /// briefings and backToMenu switched on by any earlier call are hidden again before the frame
    /// renders.
    /// </summary>
    public void LateUpdate()
    {
        if (!gunselection && !levelSelection)
        {
            HideTargetGM();
        }
    }
    /// <summary>
    /// Invoke target for Escape in level select. It runs one second after the key press and
    /// switches to gun selection. Each press queues its own call.
    /// </summary>
    public void gunDelay()
    {
        startbtnclick2();
    }

    /// <summary>
    /// Each UserInterface.levelNcomplete flag is checked only while levelSelection is true. It is
    /// cleared when read, so it opens one briefing: level N opens mission N+1, and level15complete
    /// opens mission 15's briefing. The order of these checks does not matter because each flag is
    /// handled on its own. HideTargetGM runs at once, and the mission method runs 0.01 s later
    /// through Invoke by name.
    /// </summary>
    void Update()
    {

        if (UserInterface.level1complete && levelSelection)
        {
            HideTargetGM();
            UserInterface.level1complete = false;
            Invoke("mission2btnclick", 0.01f);

        }
        if (UserInterface.level6complete && levelSelection)
        {
            HideTargetGM();
            UserInterface.level6complete = false;
            Invoke("mission7abtnclick", 0.01f);
        }
        if (UserInterface.level11complete && levelSelection)
        {
            HideTargetGM();
            UserInterface.level11complete = false;
            Invoke("mission12abtnclick", 0.01f);
        }
        if (UserInterface.level2complete && levelSelection)
        {
            HideTargetGM();
            UserInterface.level2complete = false;
            Invoke("mission3btnclick", 0.01f);

        }
        if (UserInterface.level7complete && levelSelection)
        {
            HideTargetGM();
            UserInterface.level7complete = false;
            Invoke("mission8abtnclick", 0.01f);

        }
        if (UserInterface.level12complete && levelSelection)
        {
            HideTargetGM();
            UserInterface.level12complete = false;
            Invoke("mission13abtnclick", 0.01f);

        }
        if (UserInterface.level3complete && levelSelection)
        {
            HideTargetGM();
            UserInterface.level3complete = false;
            Invoke("mission4btnclick", 0.01f);

        }
        if (UserInterface.level8complete && levelSelection)
        {
            HideTargetGM();
            UserInterface.level8complete = false;
            Invoke("mission9abtnclick", 0.01f);

        }
        if (UserInterface.level13complete && levelSelection)
        {
            HideTargetGM();
            UserInterface.level13complete = false;
            Invoke("mission14abtnclick", 0.01f);

        }
        if (UserInterface.level4complete && levelSelection)
        {
            HideTargetGM();
            UserInterface.level4complete = false;
            Invoke("mission5btnclick", 0.01f);

        }
        if (UserInterface.level9complete && levelSelection)
        {
            HideTargetGM();
            UserInterface.level9complete = false;
            Invoke("mission10btnclick", 0.01f);
        }
        if (UserInterface.level14complete && levelSelection)
        {
            HideTargetGM();
            UserInterface.level14complete = false;
            Invoke("mission15btnclick", 0.01f);
        }
        if (UserInterface.level5complete && levelSelection)
        {
            HideTargetGM();
            UserInterface.level5complete = false;
            Invoke("mission6abtnclick", 0.01f);
        }
        if (UserInterface.level10complete && levelSelection)
        {
            HideTargetGM();
            UserInterface.level10complete = false;
            Invoke("mission11abtnclick", 0.01f);
        }
        if (UserInterface.level15complete && levelSelection)
        {
            HideTargetGM();
            UserInterface.level15complete = false;
            Invoke("mission15btnclick", 0.01f);
        }


        // Escape routing. On the main menu with no dialog it calls ExitBtnClick, which toggles the
        // quit dialog, so a second press closes it. With settings open it closes them. In the gun
        // shop it returns to the menu through a scene reload. In level select it goes to gun
        // selection after 1 s. With a briefing fully typed it closes the briefing, and the panels
        // are hidden 2 s later. While the briefing is still typing, Escape is ignored.
        if (inAppBool == false)
        {
            if (!gunselection && !levelSelection && !settingDialog && !missionDetailDialog && Input.GetKeyDown(KeyCode.Escape))
            {
                ExitBtnClick();
            }
            if (!gunselection && !levelSelection && settingDialog && !missionDetailDialog && Input.GetKeyDown(KeyCode.Escape))
            {
                settingclosebtnclick();
            }
            if (gunselection && !levelSelection && !settingDialog && !missionDetailDialog && Input.GetKeyDown("escape"))
            {
                // backtomenu returns after starting the reload, so HideTargetGM still runs on this
                // instance's objects.
                backtomenu();
                HideTargetGM();
            }
            if (!gunselection && levelSelection && !settingDialog && !missionDetailDialog && Input.GetKeyDown("escape"))
            {

                Invoke("gunDelay", 1);

            }
            if (!gunselection && levelSelection && !settingDialog && missionDetailDialog && !animationRun && Input.GetKeyDown(KeyCode.Escape))
            {
                mission1Backbtnclick();
                Invoke("AllDetailHide", 2);
            }
        } else if (inAppBool == true && Input.GetKeyDown(KeyCode.Escape))
        {
            PlusBtnClickClose();
        }
        

        // The spin is 25 degrees per second about z, scaled by frame time. At 60 frames per second
        // that is about 0.42 degrees per frame.
        if (level1rotatbool == true)
        {
            L1.GetComponent<Image>().color = Color.green;
            L11.GetComponent<Image>().color = Color.green;
            level1rotat.GetComponent<Image>().color = Color.green;
            level1rotat.transform.Rotate(0, 0, 25 * Time.deltaTime);
        }
        if (level2rotatbool == true)
        {
            L2.GetComponent<Image>().color = Color.green;
        }
        if (level5rotatbool == true)
        {
            L2.GetComponent<Image>().color = Color.green;
        }



    }
    /// <summary>
    /// Opens the gun shop from the main menu with store set true, so the purchased object is shown.
    /// The shop opens on the first gun. Level buttons and briefings are hidden, and the banner is
    /// hidden through AdsManager.Instance.
    /// </summary>
    public void startbtnclickStore()
    {

        AdsManager.Instance.HideBanner();
        gunselection = true;
        store = true;
        title.SetActive(false);
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        menuButtonGm.SetActive(false);
        secondcamera.SetActive(true);
        shopManagerGm.SetActive(true);
        gun1Detail.SetActive(true);
        if (store == false)
        {
            nextbtn0.SetActive(true);
            purchased.SetActive(false);
        }
        if (store == true)
        {
            purchased.SetActive(true);
        }
        y1.SetActive(true);
        y2.SetActive(false);
        y3.SetActive(false);
        y4.SetActive(false);
        y5.SetActive(false);
        y6.SetActive(false);
        menuCamera.SetActive(false);
        HideTargetGM();
    }
    /// <summary>
    /// Sets gunselection and clears store, and brings up secondcamera. It leaves the shop panel
    /// off, and unlike startbtnclick2 it does not reset gunnumber or the gun widgets.
    /// </summary>
    public void startbtnclick()
    {
        gunselection = true;
        store = false;
        title.SetActive(false);
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        menuButtonGm.SetActive(false);
        secondcamera.SetActive(true);
        shopManagerGm.SetActive(false);
        image.SetActive(false);

    }
    /// <summary>
    /// Enters gun selection from level select, usually through gunDelay. gunnumber 0 selects the
    /// first, free gun. Both flags are set just before the two checks below, so both blocks always
    /// run: the first gun's panel and marker are shown, and every other gun panel, marker, purchase
    /// button and next button is hidden.
    /// </summary>
    public void startbtnclick2()
    {
        bg3.Pause();
        shopbtn.SetActive(true);
        GunHanddle.gunnumber = 0;
        nextbtn0.SetActive(true);
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        firstCamera.GetComponent<Camera>().enabled = false;
        gunselection = true;
        levelSelection = false;
        menuButtonGm.SetActive(false);
        secondcamera.SetActive(true);
        shopManagerGm.SetActive(true);
        menuCamera.SetActive(false);
        if (gunselection == true)
        {
            gun1Detail.SetActive(true);
            y1.SetActive(true);
        }
        if (levelSelection == false)
        {
            gun2Detail.SetActive(false);
            gun3Detail.SetActive(false);
            gun4Detail.SetActive(false);
            gun5Detail.SetActive(false);
            gun6Detail.SetActive(false);
            y2.SetActive(false);
            y3.SetActive(false);
            y4.SetActive(false);
            y5.SetActive(false);
            y6.SetActive(false);
            purchasebtn1.SetActive(false);
            purchasebtn2.SetActive(false);
            purchasebtn3.SetActive(false);
            purchasebtn4.SetActive(false);
            purchasebtn5.SetActive(false);
            nextbtn1.SetActive(false);
            nextbtn2.SetActive(false);
            nextbtn3.SetActive(false);
            nextbtn4.SetActive(false);
            nextbtn5.SetActive(false);
        }
        HideTargetGM();
    }
    /// <summary>
    /// The first gun has no price and no unlock pref, so it sets gunnumber 0 and shows only
    /// nextbtn0. Purchasebtnclick does nothing for gunnumber 0.
    /// </summary>
    public void gun1detailbtnclick()
    {
        y1.SetActive(true);
        y2.SetActive(false);
        y3.SetActive(false);
        y4.SetActive(false);
        y5.SetActive(false);
        y6.SetActive(false);
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        damagePower.fillAmount = 0.4f;
        rofPower.fillAmount = 0.52f;
        aPower.fillAmount = 0.4f;
        GunHanddle.gunnumber = 0;
        gun1Detail.SetActive(true);
        gun2Detail.SetActive(false);
        gun3Detail.SetActive(false);
        gun4Detail.SetActive(false);
        gun5Detail.SetActive(false);
        gun6Detail.SetActive(false);
        nextbtn0.SetActive(true);
        purchasebtn1.SetActive(false);
        purchasebtn2.SetActive(false);
        purchasebtn3.SetActive(false);
        purchasebtn4.SetActive(false);
        purchasebtn5.SetActive(false);
        purchased.SetActive(false);
        nextbtn1.SetActive(false);
        nextbtn2.SetActive(false);
        nextbtn3.SetActive(false);
        nextbtn4.SetActive(false);
        nextbtn5.SetActive(false);
    }
    /// <summary>
    /// Selects the second gun as gunnumber 1, which Purchasebtnclick prices at 3000, under the
    /// unlock key "unlockgun1". A stored 1 shows nextbtn1, and 0, which a missing key also reads
    /// as, shows purchasebtn1. Any other stored value leaves both buttons as they were. Every other
    /// gun's purchase and next buttons, and nextbtn0, are hidden, so at most one action button
    /// remains.
    /// </summary>
    public void gun2detailbtnclick()
    {
        y1.SetActive(false);
        y2.SetActive(true);
        y3.SetActive(false);
        y4.SetActive(false);
        y5.SetActive(false);
        y6.SetActive(false);
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        if (PlayerPrefs.GetInt("unlockgun1") == 1)
        {

            purchasebtn1.SetActive(false);
            nextbtn1.SetActive(true);
        }
        if (PlayerPrefs.GetInt("unlockgun1") == 0)
        {

            purchasebtn1.SetActive(true);
            nextbtn1.SetActive(false);
        }
        nextbtn0.SetActive(false);
        purchasebtn2.SetActive(false);
        purchasebtn3.SetActive(false);
        purchasebtn4.SetActive(false);
        purchasebtn5.SetActive(false);
        nextbtn2.SetActive(false);
        nextbtn3.SetActive(false);
        nextbtn4.SetActive(false);
        nextbtn5.SetActive(false);
        damagePower.fillAmount = 0.6f;
        rofPower.fillAmount = 0.62f;
        aPower.fillAmount = 0.5f;
        GunHanddle.gunnumber = 1;
        gun1Detail.SetActive(false);
        gun2Detail.SetActive(true);
        gun3Detail.SetActive(false);
        gun4Detail.SetActive(false);
        gun5Detail.SetActive(false);
        gun6Detail.SetActive(false);
    }
    /// <summary>
    /// The same pattern for the third gun: gunnumber 2, price 7000 and key "unlockgun2", with bars
    /// at 0.7, 0.7 and 0.6.
    /// </summary>
    public void gun3detailbtnclick()
    {
        y1.SetActive(false);
        y2.SetActive(false);
        y3.SetActive(true);
        y4.SetActive(false);
        y5.SetActive(false);
        y6.SetActive(false);
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        if (PlayerPrefs.GetInt("unlockgun2") == 1)
        {

            purchasebtn2.SetActive(false);
            nextbtn2.SetActive(true);
        }
        if (PlayerPrefs.GetInt("unlockgun2") == 0)
        {

            purchasebtn2.SetActive(true);
            nextbtn2.SetActive(false);
        }
        nextbtn0.SetActive(false);
        purchasebtn1.SetActive(false);
        purchasebtn3.SetActive(false);
        purchasebtn4.SetActive(false);
        purchasebtn5.SetActive(false);
        nextbtn1.SetActive(false);
        nextbtn3.SetActive(false);
        nextbtn4.SetActive(false);
        nextbtn5.SetActive(false);
        damagePower.fillAmount = 0.7f;
        rofPower.fillAmount = 0.7f;
        aPower.fillAmount = 0.6f;
        GunHanddle.gunnumber = 2;
        gun1Detail.SetActive(false);
        gun2Detail.SetActive(false);
        gun3Detail.SetActive(true);
        gun4Detail.SetActive(false);
        gun5Detail.SetActive(false);
        gun6Detail.SetActive(false);
    }

    /// <summary>
    /// The same pattern for the fourth gun: gunnumber 3, price 12000 and key "unlockgun3", with
    /// bars at 0.8, 0.85 and 0.66.
    /// </summary>
    public void gun4detailbtnclick()
    {
        y1.SetActive(false);
        y2.SetActive(false);
        y3.SetActive(false);
        y4.SetActive(true);
        y5.SetActive(false);
        y6.SetActive(false);
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        if (PlayerPrefs.GetInt("unlockgun3") == 1)
        {


            purchasebtn3.SetActive(false);
            nextbtn3.SetActive(true);
        }
        if (PlayerPrefs.GetInt("unlockgun3") == 0)
        {

            purchasebtn3.SetActive(true);
            nextbtn3.SetActive(false);
        }
        nextbtn0.SetActive(false);
        purchasebtn1.SetActive(false);
        purchasebtn2.SetActive(false);
        purchasebtn4.SetActive(false);
        purchasebtn5.SetActive(false);
        nextbtn1.SetActive(false);
        nextbtn2.SetActive(false);
        nextbtn4.SetActive(false);
        nextbtn5.SetActive(false);
        damagePower.fillAmount = 0.8f;
        rofPower.fillAmount = 0.85f;
        aPower.fillAmount = 0.66f;
        GunHanddle.gunnumber = 3;
        gun1Detail.SetActive(false);
        gun2Detail.SetActive(false);
        gun3Detail.SetActive(false);
        gun4Detail.SetActive(true);
        gun5Detail.SetActive(false);
        gun6Detail.SetActive(false);
    }
    /// <summary>
    /// The same pattern for the fifth gun: gunnumber 4, price 22000 and key "unlockgun4", with bars
    /// at 0.9, 0.9 and 0.86.
    /// </summary>
    public void gun5detailbtnclick()
    {
        y1.SetActive(false);
        y2.SetActive(false);
        y3.SetActive(false);
        y4.SetActive(false);
        y5.SetActive(true);
        y6.SetActive(false);
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        if (PlayerPrefs.GetInt("unlockgun4") == 1)
        {


            purchasebtn4.SetActive(false);
            nextbtn4.SetActive(true);
        }
        if (PlayerPrefs.GetInt("unlockgun4") == 0)
        {

            purchasebtn4.SetActive(true);
            nextbtn4.SetActive(false);
        }
        nextbtn0.SetActive(false);
        purchasebtn1.SetActive(false);
        purchasebtn2.SetActive(false);
        purchasebtn3.SetActive(false);
        purchasebtn5.SetActive(false);
        nextbtn1.SetActive(false);
        nextbtn2.SetActive(false);
        nextbtn3.SetActive(false);
        nextbtn5.SetActive(false);
        damagePower.fillAmount = 0.9f;
        rofPower.fillAmount = 0.9f;
        aPower.fillAmount = 0.86f;
        GunHanddle.gunnumber = 4;
        gun1Detail.SetActive(false);
        gun2Detail.SetActive(false);
        gun3Detail.SetActive(false);
        gun4Detail.SetActive(false);
        gun5Detail.SetActive(true);
        gun6Detail.SetActive(false);
    }

    /// <summary>
    /// The same pattern for the sixth gun: gunnumber 5, price 35000 and key "unlockgun5", with bars
    /// at 0.92, 0.89 and 0.95.
    /// </summary>
    public void gun6detailbtnclick()
    {
        y1.SetActive(false);
        y2.SetActive(false);
        y3.SetActive(false);
        y4.SetActive(false);
        y5.SetActive(false);
        y6.SetActive(true);
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        if (PlayerPrefs.GetInt("unlockgun5") == 1)
        {


            purchasebtn5.SetActive(false);
            nextbtn5.SetActive(true);
        }
        if (PlayerPrefs.GetInt("unlockgun5") == 0)
        {

            purchasebtn5.SetActive(true);
            nextbtn5.SetActive(false);
        }
        nextbtn0.SetActive(false);
        purchasebtn1.SetActive(false);
        purchasebtn2.SetActive(false);
        purchasebtn3.SetActive(false);
        purchasebtn4.SetActive(false);
        nextbtn1.SetActive(false);
        nextbtn2.SetActive(false);
        nextbtn3.SetActive(false);
        nextbtn4.SetActive(false);
        damagePower.fillAmount = 0.92f;
        rofPower.fillAmount = 0.89f;
        aPower.fillAmount = 0.95f;
        GunHanddle.gunnumber = 5;
        gun1Detail.SetActive(false);
        gun2Detail.SetActive(false);
        gun3Detail.SetActive(false);
        gun4Detail.SetActive(false);
        gun5Detail.SetActive(false);
        gun6Detail.SetActive(true);
    }




    /// <summary>
    /// Runs before Start, so bg3 and the volumes are set before any handler plays a sound.
    /// </summary>
    private void Awake()
    {

        // A missing key reads as 0, so a separate marker pref detects the first launch. A volume
        // stored as 0 by the player cannot be told apart from a missing key, but the marker stays
        // at 0.5 and the player's 0 is kept. Sound uses its own marker, "oncesound", so each
        // default is written once.
        if (PlayerPrefs.GetFloat("once") == 0f)
        {
            PlayerPrefs.SetFloat("music", 0.5f);
            PlayerPrefs.SetFloat("once", 0.5f);
        }

        if (PlayerPrefs.GetFloat("oncesound") == 0f)
        {
            PlayerPrefs.SetFloat("sound", 0.5f);
            PlayerPrefs.SetFloat("oncesound", 0.5f);
        }
        cam.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("music");
        cam3.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("music");
        musicBar.fillAmount = PlayerPrefs.GetFloat("music");
        cam2.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("sound");
        soundBar.fillAmount = PlayerPrefs.GetFloat("sound");
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        // The volume was just set from the pref, so a music volume of exactly 0 shows the off icon
        // and anything above 0 shows the on icon. The sound icons below follow cam2's volume the
        // same way.
        if (cam.GetComponent<AudioSource>().volume == 0)
        {
            musicon.SetActive(false);
            musicoff.SetActive(true);
        }
        else
        {
            musicon.SetActive(true);
            musicoff.SetActive(false);
        }
        if (cam2.GetComponent<AudioSource>().volume == 0)
        {
            soundon.SetActive(false);
            soundoff.SetActive(true);
        }
        else
        {
            soundon.SetActive(true);
            soundoff.SetActive(false);
        }


        // GameObject.Find only sees active objects. Both "BG" and "BG3" must exist and be active
        // when Awake runs, or GetComponent is called on null and throws.
        GameObject.Find("BG").GetComponent<AudioSource>().enabled = true;
        bg3 = GameObject.Find("BG3").GetComponent<AudioSource>();
        bg3.enabled = true;
    }
    /// <summary>
    /// The first gun's panel follows gunselection. The other five panels are always hidden.
    /// </summary>
    public void GunHide()
    {
        if (gunselection == false)
        {
            gun1Detail.SetActive(false);
        }
        else
        {
            gun1Detail.SetActive(true);
        }
        gun2Detail.SetActive(false);
        gun3Detail.SetActive(false);
        gun4Detail.SetActive(false);
        gun5Detail.SetActive(false);
        gun6Detail.SetActive(false);
    }
    /// <summary>
    /// Switches to level select. It turns on firstCamera's Camera, shows the level buttons and
    /// backToMenu through ShowTargetGm, hides the shop and menu, and starts bg3.
    /// </summary>
    public void menustartbtn()
    {
        AdsManager.Instance.HideBanner();
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        shopbtn.SetActive(false);
        bg3.Play();
        firstCamera.GetComponent<Camera>().enabled = true;
        gunselection = false;
        levelSelection = true;
        menuCamera.SetActive(false);
        shopManagerGm.SetActive(false);
        ShowTargetGm();
        secondcamera.SetActive(false);
        menuButtonGm.SetActive(false);
        levelButtonGm.SetActive(true);
        firstCamera.SetActive(true);
        title12.SetActive(false);
    }
    /// <summary>
    /// Raises the bar by 0.071 only while it is at or below 0.929, which keeps it under about 1.
    /// Example: from 0.5 the steps reach 0.571, 0.642, 0.713, 0.784, 0.855, 0.926 and 0.997, and
    /// the next press adds nothing. The result is saved as "music" and applied to both music
    /// sources, and the icons follow whether the volume is 0.
    /// </summary>
    public void MusicIncrease(Image bar)
    {
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));

        if (bar.fillAmount <= 0.929f)
        {
            bar.fillAmount += 0.071f;
        }

        PlayerPrefs.SetFloat("music", bar.fillAmount);
        cam.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("music");
        cam3.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("music");
        if (cam.GetComponent<AudioSource>().volume == 0)
        {
            musicon.SetActive(false);
            musicoff.SetActive(true);
        }
        else
        {
            musicon.SetActive(true);
            musicoff.SetActive(false);
        }

    }
    /// <summary>
    /// Pressing the music-on icon mutes music. It saves 0, sets both music sources to 0 and shows
    /// the off icon.
    /// </summary>
    public void music_on_btn_click(Image bar)
    {
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));

        bar.fillAmount = 0f;

        cam.GetComponent<AudioSource>().volume = 0;
        cam3.GetComponent<AudioSource>().volume = 0;
        PlayerPrefs.SetFloat("music", bar.fillAmount);
        cam.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("music");
        cam3.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("music");
        if (PlayerPrefs.GetFloat("music") == 0)
        {
            musicon.SetActive(false);
            musicoff.SetActive(true);
        }

    }
    /// <summary>
    /// Pressing the music-off icon sets music to full. It saves 1, sets both sources to 1 and shows
    /// the on icon.
    /// </summary>
    public void music_off_btn_click(Image bar)
    {
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));

        bar.fillAmount = 1f;

        cam.GetComponent<AudioSource>().volume = 1;
        cam3.GetComponent<AudioSource>().volume = 1;
        PlayerPrefs.SetFloat("music", bar.fillAmount);
        cam.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("music");
        cam3.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("music");
        if (PlayerPrefs.GetFloat("music") == 1)
        {
            musicon.SetActive(true);
            musicoff.SetActive(false);
        }

    }
    /// <summary>
    /// Lowers the bar by 0.071 only while it is at least 0.071, so it never goes below 0. From 0.05
    /// it stays at 0.05. The new value is saved and applied to both music sources.
    /// </summary>
    public void MusicDecrease(Image bar)
    {
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));

        if (bar.fillAmount >= 0.071f)
        {
            bar.fillAmount -= 0.071f;
        }

        PlayerPrefs.SetFloat("music", bar.fillAmount);
        cam.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("music");
        cam3.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("music");

    }
    /// <summary>
    /// Saves sound as 0. Every clip reads "sound" when it plays, so later clicks are silent. The
    /// click for this press played before the save, at the old volume.
    /// </summary>
    public void sound_on_btn_click(Image bar)
    {
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));

        bar.fillAmount = 0f;
        PlayerPrefs.SetFloat("sound", bar.fillAmount);
        if (PlayerPrefs.GetFloat("sound") == 0)
        {
            soundon.SetActive(false);
            soundoff.SetActive(true);
        }

    }
    /// <summary>
    /// Saves sound as 1, sets cam2's source to 1 and shows the sound-on icon.
    /// </summary>
    public void sound_off_btn_click(Image bar)
    {
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));

        bar.fillAmount = 1f;
        cam2.GetComponent<AudioSource>().volume = 1f;
        PlayerPrefs.SetFloat("sound", bar.fillAmount);
        cam2.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("sound");
        if (PlayerPrefs.GetFloat("sound") == 1)
        {
            soundon.SetActive(true);
            soundoff.SetActive(false);
        }

    }
    /// <summary>
    /// Uses the same 0.071 step and 0.929 ceiling as MusicIncrease, and plays its click at cam2.
    /// Any increase shows the sound-on icon.
    /// </summary>
    public void soundIncrease(Image bar)
    {
        AudioSource.PlayClipAtPoint(click, cam2.transform.position, PlayerPrefs.GetFloat("sound"));

        if (bar.fillAmount <= 0.929f)
        {
            bar.fillAmount += 0.071f;
        }

        PlayerPrefs.SetFloat("sound", bar.fillAmount);
        soundon.SetActive(true);
        soundoff.SetActive(false);
        PlayerPrefs.GetFloat("sound");

    }
    /// <summary>
    /// Uses the same 0.071 step and floor as MusicDecrease. Only the pref changes, and later clips
    /// read it.
    /// </summary>
    public void soundDecrease(Image bar)
    {
        AudioSource.PlayClipAtPoint(click, cam2.transform.position, PlayerPrefs.GetFloat("sound"));

        if (bar.fillAmount >= 0.071f)
        {
            bar.fillAmount -= 0.071f;
        }
        PlayerPrefs.SetFloat("sound", bar.fillAmount);



    }
    /// <summary>
    /// Setting settingDialog makes Escape call settingclosebtnclick. The banner is hidden through
    /// AdsManager.Instance.
    /// </summary>
    public void SettingBtnClick()
    {
        AdsManager.Instance.HideBanner();
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        settingDialog = true;
        menuButtonGm.SetActive(false);
        title.SetActive(false);
        settingGO.SetActive(true);

    }
    /// <summary>
    /// Closing settings shows the menu buttons and title again and clears settingDialog, so Escape
    /// goes back to opening the quit dialog.
    /// </summary>
    public void settingclosebtnclick()
    {
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        settingGO.SetActive(false);
        menuButtonGm.SetActive(true);
        title.SetActive(true);
        settingDialog = false;


    }

    /// <summary>
    /// Reloads the current scene. The static flags are cleared after the reload call but before the
    /// reloaded scene's Start can run, so that Start builds the main menu. Start is also called
    /// directly here, so this instance resets its own widgets too.
    /// </summary>
    public void backtomenu()
    {

        
        message1 = string.Empty;
        Application.LoadLevel(Application.loadedLevel);
        print("hi hi hi");
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        gunselection = false;
        levelSelection = false;
        GunHanddle.gunnumber = 0;
        bg3.Play();
        store = false;
        Start();
        AllText.GetComponent<Text>().enabled = false;


    }



    /// <summary>
    /// Each call flips quitDialog. Opening it shows the quit panel and hides the menu, title, cash
    /// and shop button. The first opening after Start also asks AdsManager.Instance for an
    /// interstitial. Closing it restores those objects.
    /// </summary>
    public void ExitBtnClick()
    {
        
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        quitDialog = !quitDialog;
        if (quitDialog == true)
        {
            if (isadshow==false) {
                AdsManager.Instance.Evnonix_AdmobInterstitial();
                isadshow = true;
            }
            quitGO.SetActive(true);
            menuButtonGm.SetActive(false);
            title.SetActive(false);
            cash.SetActive(false);
            shopbtn.SetActive(false);
        }
        else
        {
            quitGO.SetActive(false);
            menuButtonGm.SetActive(true);
            title.SetActive(true);
            cash.SetActive(true);
            shopbtn.SetActive(true);

        }
    }
    /// <summary>
    /// Application.Quit ends the player build and has no effect in the editor.
    /// </summary>
    public void yesbtnclick()
    {
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        Application.Quit();
    }
    /// <summary>
    /// This closes the dialog as ExitBtnClick's second press does, so the next ExitBtnClick opens it again.
    /// </summary>
    public void nobtnclick()
    {
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        quitDialog = false;
        quitGO.SetActive(false);
        menuButtonGm.SetActive(true);
        title.SetActive(true);
        cash.SetActive(true);
        shopbtn.SetActive(true);
    }
    /// <summary>
    /// Plays the click and opens an external store page in the browser.
    /// </summary>
    public void morebtnclick()
    {
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        Application.OpenURL("https://itunes.apple.com/us/developer/sample-studio/id0000000000");
    }
    public void sharebtnclick()
    {
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
    }
    /// <summary>
    /// Opens the game's store page. Unlike the other buttons, it plays no click sound.
    /// </summary>
    public void RateUs()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.bravavik.sniper.action.world");


    }
    /// <summary>
    /// Shows all fifteen level buttons and backToMenu but leaves the briefing panels as they are.
    /// mission1Backbtnclick invokes it by name 3 s later.
    /// </summary>
    public void ShowTargetGm()
    {
        L1.SetActive(true);
        L2.SetActive(true);
        L3.SetActive(true);
        L4.SetActive(true);
        L5.SetActive(true);
        L6.SetActive(true);
        L7.SetActive(true);
        L8.SetActive(true);
        L9.SetActive(true);
        L10.SetActive(true);
        L11a.SetActive(true);
        L12.SetActive(true);
        L13.SetActive(true);
        L14.SetActive(true);
        L15.SetActive(true);
        backToMenu.SetActive(true);
    }
    /// <summary>
    /// Hides every briefing panel, every level button and backToMenu. The mission methods call it
    /// so that only the briefing stays visible.
    /// </summary>
    public void HideTargetGM()
    {
        Mission1DetailGM.SetActive(false);
        Mission2DetailGM.SetActive(false);
        Mission3DetailGM.SetActive(false);
        Mission4DetailGM.SetActive(false);
        Mission5DetailGM.SetActive(false);
        Mission6DetailGM.SetActive(false);
        Mission7DetailGM.SetActive(false);
        Mission8DetailGM.SetActive(false);
        Mission9DetailGM.SetActive(false);
        Mission10DetailGM.SetActive(false);
        Mission11DetailGM.SetActive(false);
        Mission12DetailGM.SetActive(false);
        Mission13DetailGM.SetActive(false);
        Mission14DetailGM.SetActive(false);
        Mission15DetailGM.SetActive(false);
        L1.SetActive(false);
        L2.SetActive(false);
        L3.SetActive(false);
        L4.SetActive(false);
        L5.SetActive(false);
        L6.SetActive(false);
        L7.SetActive(false);
        L8.SetActive(false);
        L9.SetActive(false);
        L10.SetActive(false);
        L11a.SetActive(false);
        L12.SetActive(false);
        L13.SetActive(false);
        L14.SetActive(false);
        L15.SetActive(false);
        backToMenu.SetActive(false);
    }


    /// <summary>
    /// missionNumber is the current mission, 1 to 15, or 0 when no briefing is open. It is static
    /// so it persists across the scene reload.
    /// </summary>
    public static int missionNumber;
    /// <summary>
    /// TypeText shows this when the briefing text finishes, and mission1Backbtnclick hides it.
    /// </summary>
    public GameObject playbtn1;
    public AudioClip typingSound;
    /// <summary>
    /// This loads the scene for missionNumber. Levels 1 to 5 use plain names and 6 to 15 use
    /// an "a" suffix. With missionNumber at 0 only the loading overlay appears.
    /// </summary>
    public void PlaybtnClick()
    {
        // Example: missionNumber 7 loads "Level7a". This path makes no ad call, unlike the
        // numbered play buttons below.
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        Loading.SetActive(true);
        if (missionNumber == 1)
        {
            Application.LoadLevel("Level1");
        }
        if (missionNumber == 2)
        {
            Application.LoadLevel("Level2");
        }
        if (missionNumber == 3)
        {
            Application.LoadLevel("Level3");
        }
        if (missionNumber == 4)
        {
            Application.LoadLevel("Level4");
        }
        if (missionNumber == 5)
        {
            Application.LoadLevel("Level5");
        }
        if (missionNumber == 6)
        {
            Application.LoadLevel("Level6a");
        }
        if (missionNumber == 7)
        {
            Application.LoadLevel("Level7a");
        }
        if (missionNumber == 8)
        {
            Application.LoadLevel("Level8a");
        }
        if (missionNumber == 9)
        {
            Application.LoadLevel("Level9a");
        }
        if (missionNumber == 10)
        {
            Application.LoadLevel("Level10a");
        }
        if (missionNumber == 11)
        {
            Application.LoadLevel("Level11a");
        }
        if (missionNumber == 12)
        {
            Application.LoadLevel("Level12a");
        }
        if (missionNumber == 13)
        {
            Application.LoadLevel("Level13a");
        }
        if (missionNumber == 14)
        {
            Application.LoadLevel("Level14a");
        }
        if (missionNumber == 15)
        {
            Application.LoadLevel("Level15a");
        }
    }
    public bool activateScenes = false;
    private AsyncOperation async = null;

    /// <summary>
    /// Each fixed play button calls AdsManager.Instance for an ad, plays the click, shows Loading
    /// and loads one set scene, whatever missionNumber holds. This one loads Level1, and the number
    /// or word in each later name gives its level.
    /// </summary>
    public void PlaybtnClickone()
    {
        

        AdsManager.Instance.Evnonix_UnityApplovinAdmob();

        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        Loading.SetActive(true);

        Application.LoadLevel("Level1");
    }
    public void PlaybtnClick6()
    {
        

        AdsManager.Instance.Evnonix_UnityApplovinAdmob();

        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        Loading.SetActive(true);
        Application.LoadLevel("Level6a");

    }
    public void PlaybtnClick11()
    {
       

        AdsManager.Instance.Evnonix_UnityApplovinAdmob();

        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        Loading.SetActive(true);

        Application.LoadLevel("Level11a");

    }
    public void PlaybtnClicktwo()
    {
       

        AdsManager.Instance.Evnonix_UnityApplovinAdmob();

        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        Loading.SetActive(true);
        Application.LoadLevel("Level2");

    }
    public void PlaybtnClick7()
    {
        

        AdsManager.Instance.Evnonix_UnityApplovinAdmob();
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        Loading.SetActive(true);
        Application.LoadLevel("Level7a");

    }
    public void PlaybtnClick12()
    {
       

        AdsManager.Instance.Evnonix_UnityApplovinAdmob();

        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        Loading.SetActive(true);
        Application.LoadLevel("Level12a");

    }
    public void PlaybtnClickthree()
    {
       
        AdsManager.Instance.Evnonix_UnityApplovinAdmob();

        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        Loading.SetActive(true);
        Application.LoadLevel("Level3");

    }
    public void PlaybtnClick8()
    {
        AdsManager.Instance.Evnonix_UnityApplovinAdmob();

        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        Loading.SetActive(true);
        Application.LoadLevel("Level8a");

    }
    public void PlaybtnClick13()
    {
        AdsManager.Instance.Evnonix_UnityApplovinAdmob();

        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        Loading.SetActive(true);
        Application.LoadLevel("Level13a");

    }
    public void PlaybtnClickfour()
    {
       

        AdsManager.Instance.Evnonix_UnityApplovinAdmob();

        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        Loading.SetActive(true);
        Application.LoadLevel("Level4");

    }
    public void PlaybtnClick9()
    {
       
        AdsManager.Instance.Evnonix_UnityApplovinAdmob();

        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        Loading.SetActive(true);
        Application.LoadLevel("Level9a");
    }
    public void PlaybtnClick14()
    {
       


        AdsManager.Instance.Evnonix_UnityApplovinAdmob();

        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        Loading.SetActive(true);
        Application.LoadLevel("Level14a");

    }
    public void PlaybtnClickfive()
    {
        AdsManager.Instance.Evnonix_UnityApplovinAdmob();

        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        Loading.SetActive(true);
        Application.LoadLevel("Level5");

    }
    public void PlaybtnClic10()
    {
       

        AdsManager.Instance.Evnonix_UnityApplovinAdmob();

        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        Loading.SetActive(true);
        Application.LoadLevel("Level10a");

    }
    public void PlaybtnClic15()
    {

        
        AdsManager.Instance.Evnonix_UnityApplovinAdmob();

        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        Loading.SetActive(true);
        Application.LoadLevel("Level15a");

    }
    /// <summary>
    /// Loads Level11a with the click and overlay but without the ad call that the other fixed
    /// buttons make.
    /// </summary>
    public void PlaybtnClicksix()
    {
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        Loading.SetActive(true);
        Application.LoadLevel("Level11a");
    }
    /// <summary>
    /// Invoke targets used by the mission methods after their delay. They only switch a panel on,
    /// and HideTargetGM or AllDetailHide switch panels off.
    /// </summary>
    public void Mission1DetailFun()
    {
        Mission1DetailGM.SetActive(true);
    }
    public void Mission2DetailFun()
    {
        Mission2DetailGM.SetActive(true);
    }
    public void Mission3DetailFun()
    {
        Mission3DetailGM.SetActive(true);
    }
    public void Mission4DetailFun()
    {
        Mission4DetailGM.SetActive(true);
    }
    public void Mission5DetailFun()
    {
        Mission5DetailGM.SetActive(true);
    }
    public void Mission6DetailFun()
    {
        Mission6DetailGM.SetActive(true);
    }
    public void Mission7DetailFun()
    {
        Mission7DetailGM.SetActive(true);
    }
    public void Mission8DetailFun()
    {
        Mission8DetailGM.SetActive(true);
    }
    public void Mission9DetailFun()
    {
        Mission9DetailGM.SetActive(true);
    }
    public void Mission10DetailFun()
    {
        Mission10DetailGM.SetActive(true);
    }
    public void Mission11DetailFun()
    {
        Mission11DetailGM.SetActive(true);
    }
    public void Mission12DetailFun()
    {
        Mission12DetailGM.SetActive(true);
    }
    public void Mission13DetailFun()
    {
        Mission13DetailGM.SetActive(true);
    }
    public void Mission14DetailFun()
    {
        Mission14DetailGM.SetActive(true);
    }
    public void Mission15DetailFun()
    {
        Mission15DetailGM.SetActive(true);
    }

    /// <summary>
    /// message is the string TypeText types. startwriting fills it from message1 to message15, the
    /// Inspector texts for each mission. letterPause is the wait in seconds between characters.
    /// </summary>
    public string message;
    public string message1;
    public string message2;
    public string message3;
    public string message4;
    public string message5;
    public string message6;
    public string message7;
    public string message8;
    public string message9;
    public string message10;
    public string message11;
    public string message12;
    public string message13;
    public string message14;
    public string message15;
    public float letterPause;

    public void faceBookBtnClick()
    {

    }
    /// <summary>
    /// Sets missionNumber before anything else, because the briefing text and the play button both
    /// read it. It marks the briefing open and still typing, narrows the field of view to 50 and
    /// hides the level UI. The camera then restarts Target1Path from point 0 with follow switched
    /// on and aimed at the object named "SoldierTarget1".
    /// </summary>
    public void mission1btnclick(int abc)
    {
        print("i m one");
        shopbtn.SetActive(false);
        missionNumber = 1;
        firstCamera.GetComponent<iMove>().currentPoint = 0;
        AudioSource.PlayClipAtPoint(whooshSound, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        missionDetailDialog = true;
        animationRun = true;
        firstCamera.GetComponent<Camera>().fieldOfView = 50;
        HideTargetGM();
        Invoke("Mission1DetailFun", 0);
        obj1.moveToPath = true;
        firstCamera.GetComponent<iMove>().pathContainer = Target1Path;
        firstCamera.GetComponent<SmoothCameraFollow>().enabled = true;
        obj1.StartMove();
        enemyTransform = GameObject.Find("SoldierTarget1").transform;
        firstCamera.GetComponent<SmoothCameraFollow>().target = enemyTransform;
    }

    public void le()
    {

    }
    /// <summary>
    /// This closes a briefing. missionNumber becomes 0 and message empties, so the coroutine started
    /// here ends at once. The camera flies back along Target1PathBack with follow cleared.
    /// </summary>
    public void mission1Backbtnclick()
    {
        print("i m 1");
        playbtn1.SetActive(false);
        missionNumber = 0;
        AllText.text = string.Empty;
        message = string.Empty;
        // message is empty, so the coroutine started here has no characters to loop over and ends
        // at once.
        StartCoroutine(TypeText());
        playbtn1.SetActive(false);
        Invoke("le", 2);
        AudioSource.PlayClipAtPoint(click, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        missionDetailDialog = false;
        firstCamera.GetComponent<Camera>().fieldOfView = 65;
        // The return flight starts at point 1 of Target1PathBack with no follow target. The camera
        // is pitched to 70 degrees, and the level buttons come back 3 s later through
        // ShowTargetGm.
        firstCamera.GetComponent<iMove>().currentPoint = 1;
        Invoke("ShowTargetGm", 3);
        firstCamera.GetComponent<SmoothCameraFollow>().target = null;
        obj1.moveToPath = true;
        firstCamera.GetComponent<iMove>().pathContainer = Target1PathBack;
        obj1.StartMove();
        firstCamera.transform.eulerAngles = new Vector3(70, 0, 0);
        Mission1DetailGM.SetActive(false);
        Mission2DetailGM.SetActive(false);
        Mission3DetailGM.SetActive(false);
        Mission4DetailGM.SetActive(false);
        Mission5DetailGM.SetActive(false);
        Mission6DetailGM.SetActive(false);
    }
    /// <summary>
    /// Empties AllText and message first, so the TypeText started here ends at once. This clears
    /// any earlier briefing text so the next typing can match. The rest follows mission1btnclick
    /// with field of view 45, Target2Path and "SoldierTarget2". The panel appears after 3 s, and
    /// the follow component's enabled state is left unchanged.
    /// </summary>
    public void mission2btnclick()
    {
        print("i m 2");
        AllText.text = string.Empty;
        message = string.Empty;
        StartCoroutine(TypeText());
        shopbtn.SetActive(false);
        missionNumber = 2;
        firstCamera.GetComponent<iMove>().currentPoint = 0;
        animationRun = true;
        missionDetailDialog = true;
        firstCamera.GetComponent<Camera>().fieldOfView = 45;
        AudioSource.PlayClipAtPoint(whooshSound, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        Invoke("Mission2DetailFun", 3);
        HideTargetGM();
        obj1.moveToPath = true;
        firstCamera.GetComponent<iMove>().pathContainer = Target2Path;
        obj1.StartMove();
        enemyTransform = GameObject.Find("SoldierTarget2").transform;
        firstCamera.GetComponent<SmoothCameraFollow>().target = enemyTransform;
    }
    /// <summary>
    /// The same flow as mission2btnclick, with the same path and target, but for missionNumber 7
    /// and its panel.
    /// </summary>
    public void mission7abtnclick()
    {
        print("i m 2");
        missionNumber = 7;
        AllText.text = string.Empty;
        message = string.Empty;
        StartCoroutine(TypeText());
        shopbtn.SetActive(false);
        firstCamera.GetComponent<iMove>().currentPoint = 0;
        animationRun = true;
        missionDetailDialog = true;
        firstCamera.GetComponent<Camera>().fieldOfView = 45;
        AudioSource.PlayClipAtPoint(whooshSound, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        Invoke("Mission7DetailFun", 3);
        HideTargetGM();
        obj1.moveToPath = true;
        firstCamera.GetComponent<iMove>().pathContainer = Target2Path;
        obj1.StartMove();
        enemyTransform = GameObject.Find("SoldierTarget2").transform;
        firstCamera.GetComponent<SmoothCameraFollow>().target = enemyTransform;
    }
    /// <summary>
    /// The same flow as mission2btnclick for missionNumber 12. It flies Target2Path but follows
    /// "SoldierTarget3".
    /// </summary>
    public void mission12abtnclick()
    {
        print("i m 12a");
        AllText.text = string.Empty;
        message = string.Empty;
        StartCoroutine(TypeText());
        shopbtn.SetActive(false);
        missionNumber = 12;
        firstCamera.GetComponent<iMove>().currentPoint = 0;
        animationRun = true;
        missionDetailDialog = true;
        firstCamera.GetComponent<Camera>().fieldOfView = 45;
        AudioSource.PlayClipAtPoint(whooshSound, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        Invoke("Mission12DetailFun", 3);
        HideTargetGM();
        obj1.moveToPath = true;
        firstCamera.GetComponent<iMove>().pathContainer = Target2Path;
        obj1.StartMove();
        enemyTransform = GameObject.Find("SoldierTarget3").transform;
        firstCamera.GetComponent<SmoothCameraFollow>().target = enemyTransform;
    }
    /// <summary>
    /// Does not clear AllText or message. It uses field of view 40, Target3Path and
    /// "SoldierTarget3", with the panel after 3 s.
    /// </summary>
    public void mission3btnclick()
    {
        shopbtn.SetActive(false);
        missionNumber = 3;
        firstCamera.GetComponent<iMove>().currentPoint = 0;
        animationRun = true;
        missionDetailDialog = true;
        firstCamera.GetComponent<Camera>().fieldOfView = 40;
        AudioSource.PlayClipAtPoint(whooshSound, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        Invoke("Mission3DetailFun", 3);
        HideTargetGM();
        obj1.moveToPath = true;
        firstCamera.GetComponent<iMove>().pathContainer = Target3Path;
        obj1.StartMove();
        enemyTransform = GameObject.Find("SoldierTarget3").transform;
        firstCamera.GetComponent<SmoothCameraFollow>().target = enemyTransform;
    }
    /// <summary>
    /// The same flow as mission3btnclick, for missionNumber 8.
    /// </summary>
    public void mission8abtnclick()
    {
        shopbtn.SetActive(false);
        missionNumber = 8;
        firstCamera.GetComponent<iMove>().currentPoint = 0;
        animationRun = true;
        missionDetailDialog = true;
        firstCamera.GetComponent<Camera>().fieldOfView = 40;
        AudioSource.PlayClipAtPoint(whooshSound, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        Invoke("Mission8DetailFun", 3);
        HideTargetGM();
        obj1.moveToPath = true;
        firstCamera.GetComponent<iMove>().pathContainer = Target3Path;
        obj1.StartMove();
        enemyTransform = GameObject.Find("SoldierTarget3").transform;
        firstCamera.GetComponent<SmoothCameraFollow>().target = enemyTransform;
    }
    /// <summary>
    /// The same flow as mission3btnclick, for missionNumber 13.
    /// </summary>
    public void mission13abtnclick()
    {
        shopbtn.SetActive(false);
        missionNumber = 13;
        firstCamera.GetComponent<iMove>().currentPoint = 0;
        animationRun = true;
        missionDetailDialog = true;
        firstCamera.GetComponent<Camera>().fieldOfView = 40;
        AudioSource.PlayClipAtPoint(whooshSound, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        Invoke("Mission13DetailFun", 3);
        HideTargetGM();
        obj1.moveToPath = true;
        firstCamera.GetComponent<iMove>().pathContainer = Target3Path;
        obj1.StartMove();
        enemyTransform = GameObject.Find("SoldierTarget3").transform;
        firstCamera.GetComponent<SmoothCameraFollow>().target = enemyTransform;
    }
    /// <summary>
    /// Uses field of view 50, Target4Path and "SoldierTarget4". Its panel appears after 2 s, not 3.
    /// </summary>
    public void mission4btnclick()
    {
        shopbtn.SetActive(false);
        missionNumber = 4;
        firstCamera.GetComponent<iMove>().currentPoint = 0;
        missionDetailDialog = true;
        animationRun = true;
        firstCamera.GetComponent<Camera>().fieldOfView = 50;
        AudioSource.PlayClipAtPoint(whooshSound, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        Invoke("Mission4DetailFun", 2);
        HideTargetGM();
        obj1.moveToPath = true;
        firstCamera.GetComponent<iMove>().pathContainer = Target4Path;
        obj1.StartMove();
        enemyTransform = GameObject.Find("SoldierTarget4").transform;
        firstCamera.GetComponent<SmoothCameraFollow>().target = enemyTransform;
    }
    /// <summary>
    /// The same flow as mission4btnclick, for missionNumber 9.
    /// </summary>
    public void mission9abtnclick()
    {
        shopbtn.SetActive(false);
        missionNumber = 9;
        firstCamera.GetComponent<iMove>().currentPoint = 0;
        missionDetailDialog = true;
        animationRun = true;
        firstCamera.GetComponent<Camera>().fieldOfView = 50;
        AudioSource.PlayClipAtPoint(whooshSound, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        Invoke("Mission9DetailFun", 2);
        HideTargetGM();
        obj1.moveToPath = true;
        firstCamera.GetComponent<iMove>().pathContainer = Target4Path;
        obj1.StartMove();
        enemyTransform = GameObject.Find("SoldierTarget4").transform;
        firstCamera.GetComponent<SmoothCameraFollow>().target = enemyTransform;
    }
    /// <summary>
    /// The same flow as mission4btnclick, for missionNumber 14.
    /// </summary>
    public void mission14abtnclick()
    {
        shopbtn.SetActive(false);
        missionNumber = 14;
        firstCamera.GetComponent<iMove>().currentPoint = 0;
        missionDetailDialog = true;
        animationRun = true;
        firstCamera.GetComponent<Camera>().fieldOfView = 50;
        AudioSource.PlayClipAtPoint(whooshSound, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        Invoke("Mission14DetailFun", 2);
        HideTargetGM();
        obj1.moveToPath = true;
        firstCamera.GetComponent<iMove>().pathContainer = Target4Path;
        obj1.StartMove();
        enemyTransform = GameObject.Find("SoldierTarget4").transform;
        firstCamera.GetComponent<SmoothCameraFollow>().target = enemyTransform;
    }
    /// <summary>
    /// Flies Target1Path like mission 1 and switches follow on. It aims at "SoldierTarget2" and
    /// shows panel 6 after 3 s.
    /// </summary>
    public void mission6abtnclick()
    {
        print("i m 6a");
        shopbtn.SetActive(false);
        missionNumber = 6;
        firstCamera.GetComponent<iMove>().currentPoint = 0;
        AudioSource.PlayClipAtPoint(whooshSound, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        missionDetailDialog = true;
        animationRun = true;
        firstCamera.GetComponent<Camera>().fieldOfView = 50;
        HideTargetGM();
        Invoke("Mission6DetailFun", 3);
        obj1.moveToPath = true;
        firstCamera.GetComponent<iMove>().pathContainer = Target1Path;
        firstCamera.GetComponent<SmoothCameraFollow>().enabled = true;
        obj1.StartMove();
        enemyTransform = GameObject.Find("SoldierTarget2").transform;
        firstCamera.GetComponent<SmoothCameraFollow>().target = enemyTransform;
    }
    /// <summary>
    /// The same flow as mission6abtnclick, for missionNumber 11.
    /// </summary>
    public void mission11abtnclick()
    {
        print("i m 11a");
        shopbtn.SetActive(false);
        missionNumber = 11;
        firstCamera.GetComponent<iMove>().currentPoint = 0;
        AudioSource.PlayClipAtPoint(whooshSound, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        missionDetailDialog = true;
        animationRun = true;
        firstCamera.GetComponent<Camera>().fieldOfView = 50;
        HideTargetGM();
        Invoke("Mission11DetailFun", 3);
        obj1.moveToPath = true;
        firstCamera.GetComponent<iMove>().pathContainer = Target1Path;
        firstCamera.GetComponent<SmoothCameraFollow>().enabled = true;
        obj1.StartMove();
        enemyTransform = GameObject.Find("SoldierTarget2").transform;
        firstCamera.GetComponent<SmoothCameraFollow>().target = enemyTransform;
    }
    /// <summary>
    /// Uses field of view 50, Target5Path and "SoldierTarget5", with the panel after 3 s.
    /// </summary>
    public void mission5btnclick()
    {
        shopbtn.SetActive(false);
        missionNumber = 5;
        firstCamera.GetComponent<iMove>().currentPoint = 0;
        missionDetailDialog = true;
        animationRun = true;
        firstCamera.GetComponent<Camera>().fieldOfView = 50;
        AudioSource.PlayClipAtPoint(whooshSound, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        Invoke("Mission5DetailFun", 3);
        HideTargetGM();
        obj1.moveToPath = true;
        firstCamera.GetComponent<iMove>().pathContainer = Target5Path;
        obj1.StartMove();
        enemyTransform = GameObject.Find("SoldierTarget5").transform;
        firstCamera.GetComponent<SmoothCameraFollow>().target = enemyTransform;
    }
    /// <summary>
    /// The same flow as mission5btnclick, for missionNumber 10.
    /// </summary>
    public void mission10btnclick()
    {
        shopbtn.SetActive(false);
        missionNumber = 10;
        firstCamera.GetComponent<iMove>().currentPoint = 0;
        missionDetailDialog = true;
        animationRun = true;
        firstCamera.GetComponent<Camera>().fieldOfView = 50;
        AudioSource.PlayClipAtPoint(whooshSound, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        Invoke("Mission10DetailFun", 3);
        HideTargetGM();
        obj1.moveToPath = true;
        firstCamera.GetComponent<iMove>().pathContainer = Target5Path;
        obj1.StartMove();
        enemyTransform = GameObject.Find("SoldierTarget5").transform;
        firstCamera.GetComponent<SmoothCameraFollow>().target = enemyTransform;
    }
    /// <summary>
    /// The same flow as mission5btnclick, for missionNumber 15. Update also calls it after level 15
    /// is completed.
    /// </summary>
    public void mission15btnclick()
    {
        shopbtn.SetActive(false);
        missionNumber = 15;
        firstCamera.GetComponent<iMove>().currentPoint = 0;
        missionDetailDialog = true;
        animationRun = true;
        firstCamera.GetComponent<Camera>().fieldOfView = 50;
        AudioSource.PlayClipAtPoint(whooshSound, cam.transform.position, PlayerPrefs.GetFloat("sound"));
        Invoke("Mission15DetailFun", 3);
        HideTargetGM();
        obj1.moveToPath = true;
        firstCamera.GetComponent<iMove>().pathContainer = Target5Path;
        obj1.StartMove();
        enemyTransform = GameObject.Find("SoldierTarget5").transform;
        firstCamera.GetComponent<SmoothCameraFollow>().target = enemyTransform;
    }
    public void mission6btnclick()
    {

    }
}
