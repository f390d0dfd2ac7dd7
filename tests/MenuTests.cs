/*
 * Drives the Menu scene through the test host by clicking menu methods by name and pressing
 * escape, then checks prefs, panels, audio volumes, shop state, ad requests and the scene loaded
 * next. Instance fields are read through the re-found menu script, while flags such as
 * levelSelection, missionNumber and gunselection are static on the type. Saved prefs are set
 * before Host.Start so the menu reads them on load. Several tests bracket a delay around a panel's
 * appearance.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Play
{
	/// <summary>
	/// Looked up on every access, so after a reload to Menu it returns the new instance.
	/// </summary>
	static menu Menu => Script<menu>();

	/// <summary>
	/// Seeds locks, cash and a bought gun: music and sound default to 0.5 when unset, L3 and L7 are
	/// interactable while L2 is not, cash shows as text, and gun 2 offers next rather than
	/// purchase.
	/// </summary>
	[Fact]
	public void MenuOpensFromSavedPrefs()
	{
		PlayerPrefs.SetInt("Level3Lock", 1);
		PlayerPrefs.SetInt("Level7aLock", 1);
		PlayerPrefs.SetInt("totalcash", 1234);
		PlayerPrefs.SetInt("unlockgun2", 1);
		Host.Start("Menu");
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("music"));
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("sound"));
		Assert.Equal(0.5f, Menu.musicBar.fillAmount);
		Assert.True(Menu.musicon.activeSelf);
		Assert.True(Menu.L3.GetComponent<Button>().interactable);
		Assert.True(Menu.L7.GetComponent<Button>().interactable);
		Assert.False(Menu.L2.GetComponent<Button>().interactable);
		Assert.Equal("1234", Menu.highscroe.text);
		Assert.True(Menu.nextbtn2.activeSelf);
		Assert.False(Menu.purchasebtn2.activeSelf);
		Assert.True(Obj("BG").GetComponent<AudioSource>().enabled);
		Assert.True(Obj("BG3").GetComponent<AudioSource>().enabled);
		NoErrors();
	}

	/// <summary>
	/// A saved music volume of 0 is kept on load and shows the off icon while sound keeps its on
	/// icon.
	/// </summary>
	[Fact]
	public void SavedMutedMusicShowsTheOffIconAndKeepsItsVolume()
	{
		PlayerPrefs.SetFloat("once", 0.5f);
		PlayerPrefs.SetFloat("music", 0f);
		Host.Start("Menu");
		Assert.Equal(0f, PlayerPrefs.GetFloat("music"));
		Assert.True(Menu.musicoff.activeSelf);
		Assert.False(Menu.musicon.activeSelf);
		Assert.True(Menu.soundon.activeSelf);
	}

	/// <summary>
	/// MusicIncrease from the default 0.5 gives 0.571, a step of about 0.071, applied to both menu
	/// cameras' audio; the sound buttons set sound to 0 and then 1 with matching icons, and closing
	/// settings returns to the main buttons.
	/// </summary>
	[Fact]
	public void SettingsStepMusicAndMuteSound()
	{
		Host.Start("Menu");
		Host.Click("menu.SettingBtnClick");
		Assert.True(Menu.settingGO.activeSelf);
		Host.Click("menu.MusicIncrease", "musicBar");
		Assert.Equal(0.571f, PlayerPrefs.GetFloat("music"), 3);
		Assert.Equal(0.571f, Menu.cam.GetComponent<AudioSource>().volume, 3);
		Assert.Equal(0.571f, Menu.cam3.GetComponent<AudioSource>().volume, 3);
		Host.Click("menu.sound_on_btn_click", "soundBar");
		Assert.Equal(0f, PlayerPrefs.GetFloat("sound"));
		Assert.True(Menu.soundoff.activeSelf);
		Host.Click("menu.sound_off_btn_click", "soundBar");
		Assert.Equal(1f, PlayerPrefs.GetFloat("sound"));
		Assert.True(Menu.soundon.activeSelf);
		Host.Click("menu.settingclosebtnclick");
		Assert.False(Menu.settingGO.activeSelf);
		Assert.True(Menu.menuButtonGm.activeSelf);
	}

	/// <summary>
	/// With steps of about 0.071, 0.929 rises to 1 and 0.071 falls to 0, but 0.95 stays 0.95 and
	/// 0.05 stays 0.05 because one more step would pass 1 or 0.
	/// </summary>
	[Fact]
	public void VolumeStepsStopAtTheGuards()
	{
		Host.Start("Menu");
		Menu.musicBar.fillAmount = 0.929f;
		Host.Click("menu.MusicIncrease", "musicBar");
		Assert.Equal(1f, Menu.musicBar.fillAmount, 3);
		Menu.musicBar.fillAmount = 0.95f;
		Host.Click("menu.MusicIncrease", "musicBar");
		Assert.Equal(0.95f, PlayerPrefs.GetFloat("music"), 3);
		Menu.soundBar.fillAmount = 0.071f;
		Host.Click("menu.soundDecrease", "soundBar");
		Assert.Equal(0f, PlayerPrefs.GetFloat("sound"), 3);
		Menu.musicBar.fillAmount = 0.05f;
		Host.Click("menu.MusicDecrease", "musicBar");
		Assert.Equal(0.05f, PlayerPrefs.GetFloat("music"), 3);
		// The music on button mutes to the off icon and the off button restores camera volume 1.
		Host.Click("menu.music_on_btn_click", "musicBar");
		Assert.True(Menu.musicoff.activeSelf);
		Host.Click("menu.music_off_btn_click", "musicBar");
		Assert.Equal(1f, Menu.cam.GetComponent<AudioSource>().volume);
		Assert.True(Menu.musicon.activeSelf);
	}

	/// <summary>
	/// With unlockgun3 set, each detail button sets gunnumber to a zero-based index (gun3 gives 2,
	/// gun4 gives 3, gun1 gives 0) and shows purchase or next for that gun; gun 3 also shows its
	/// stat bars at 0.7 and 0.6. startbtnclick2 keeps gunnumber 0 and hides nextbtn3.
	/// </summary>
	[Fact]
	public void GunShopShowsStatsAndBuyOrNext()
	{
		PlayerPrefs.SetInt("unlockgun3", 1);
		Host.Start("Menu");
		Host.Click("menu.startbtnclickStore");
		Assert.True(Menu.shopManagerGm.activeSelf);
		Assert.True(Menu.purchased.activeSelf);
		Host.Click("menu.gun3detailbtnclick");
		Assert.Equal(2, GunHanddle.gunnumber);
		Assert.Equal(0.7f, Menu.damagePower.fillAmount);
		Assert.Equal(0.6f, Menu.aPower.fillAmount);
		Assert.True(Menu.purchasebtn2.activeSelf);
		Assert.True(Menu.gun3Detail.activeSelf);
		Host.Click("menu.gun4detailbtnclick");
		Assert.Equal(3, GunHanddle.gunnumber);
		Assert.True(Menu.nextbtn3.activeSelf);
		Assert.False(Menu.purchasebtn3.activeSelf);
		Host.Click("menu.gun1detailbtnclick");
		Assert.Equal(0, GunHanddle.gunnumber);
		Assert.True(Menu.nextbtn0.activeSelf);
		Host.Click("menu.startbtnclick2");
		Assert.Equal(0, GunHanddle.gunnumber);
		Assert.False(Menu.nextbtn3.activeSelf);
	}

	/// <summary>
	/// Gun 3 at exactly 7000 empties cash to 0 and sets unlockgun2; 2999 is not enough for gun 2,
	/// so cash and unlockgun1 are unchanged, errorsound plays, and the not-enough-money text stays
	/// opaque until PlusBtnClickClose.
	/// </summary>
	[Fact]
	public void BuyingAtTheExactPriceAndOneShort()
	{
		PlayerPrefs.SetInt("totalcash", 7000);
		Host.Start("Menu");
		Host.Click("menu.startbtnclickStore");
		Host.Click("menu.gun3detailbtnclick");
		Host.Click("menu.Purchasebtnclick");
		Assert.Equal(0, PlayerPrefs.GetInt("totalcash"));
		Assert.Equal(1, PlayerPrefs.GetInt("unlockgun2"));
		Assert.True(Menu.nextbtn2.activeSelf);
		Assert.Equal("0", Menu.highscroe.text);

		PlayerPrefs.SetInt("totalcash", 2999);
		Host.Click("menu.gun2detailbtnclick");
		Host.Click("menu.Purchasebtnclick");
		Assert.Equal(2999, PlayerPrefs.GetInt("totalcash"));
		Assert.Equal(0, PlayerPrefs.GetInt("unlockgun1"));
		Assert.Equal("errorsound", AudioSource.PlayedAtPoint.Last());
		Assert.Equal(1f, Menu.notenoughmoney.color.a);
		Host.Click("menu.PlusBtnClickClose");
		Assert.Equal(0f, Menu.notenoughmoney.color.a);
	}

	/// <summary>
	/// menustartbtn sets levelSelection and shows the level markers; escape from there opens the
	/// shop between 0.9 s and 1.1 s.
	/// </summary>
	[Fact]
	public void LevelSelectionShowsMarkersAndEscapeGoesToTheShop()
	{
		Host.Start("Menu");
		Host.Click("menu.menustartbtn");
		Assert.True(menu.levelSelection);
		Assert.True(Menu.L1.activeSelf && Menu.L15.activeSelf && Menu.L11a.activeSelf);
		Host.Key("escape");
		Host.Wait(0.9f);
		Assert.False(menu.gunselection);
		Host.Wait(0.2f);
		Assert.True(menu.gunselection);
		Assert.True(Menu.shopManagerGm.activeSelf);
	}

	/// <summary>
	/// Escape closes open settings first, then the open in-app panel with inAppBool cleared, and
	/// neither press opens the quit dialog.
	/// </summary>
	[Fact]
	public void EscapeClosesSettingsAndTheShopPanelFirst()
	{
		Host.Start("Menu");
		Host.Click("menu.SettingBtnClick");
		Host.Key("escape");
		Assert.False(Menu.settingGO.activeSelf);
		Assert.False(Menu.quitGO.activeSelf);
		menu.inAppBool = true;
		Menu.inAppGO.SetActive(true);
		Host.Key("escape");
		Assert.False(menu.inAppBool);
		Assert.False(Menu.inAppGO.activeSelf);
		Assert.False(Menu.quitGO.activeSelf);
	}

	/// <summary>
	/// Mission 2 hides the markers and shows its detail panel between 2.5 s and 3.1 s; by 7.1 s
	/// message2 is fully typed, play is shown and the first camera is within 2 units of LoadLevel2.
	/// Escape closes everything at once and the markers return within 3 s.
	/// </summary>
	[Fact]
	public void BriefingFliesInTypesAndCloses()
	{
		Host.Start("Menu");
		Host.Click("menu.menustartbtn");
		Host.Click("menu.mission2btnclick");
		Assert.Equal(2, menu.missionNumber);
		Assert.False(Menu.L1.activeSelf);
		Host.Wait(2.5f);
		Assert.False(Menu.Mission2DetailGM.activeSelf);
		Host.Wait(0.6f);
		Assert.True(Menu.Mission2DetailGM.activeSelf);
		Host.Wait(4f);
		Assert.Equal(Menu.message2, Menu.AllText.text);
		Assert.True(Menu.playbtn1.activeSelf);
		Assert.True(Vector3.Distance(Obj("Firstcamera").transform.position, Obj("LoadLevel2").transform.position) < 2);
		Host.Key("escape");
		Assert.False(menu.missionDetailDialog);
		Assert.False(Menu.playbtn1.activeSelf);
		Assert.False(Menu.Mission2DetailGM.activeSelf);
		Host.Wait(3f);
		Assert.True(Menu.L2.activeSelf);
		NoErrors();
	}

	/// <summary>
	/// Escape right after choosing mission 1 keeps the dialog open, while the back button closes it
	/// at once and resets missionNumber to 0.
	/// </summary>
	[Fact]
	public void EscapeWaitsForTheTypingAndTheBackButtonClosesAtOnce()
	{
		Host.Start("Menu");
		Host.Click("menu.menustartbtn");
		Host.Click("menu.mission1btnclick", "1");
		Assert.True(Menu.Mission1DetailGM.activeSelf);
		Host.Key("escape");
		Assert.True(menu.missionDetailDialog);
		Host.Click("menu.mission1Backbtnclick");
		Assert.False(menu.missionDetailDialog);
		Assert.Equal(0, menu.missionNumber);
		Assert.False(Menu.Mission1DetailGM.activeSelf);
	}

	/// <summary>
	/// PlaybtnClick loads the chosen mission's scene; PlaybtnClickfour loads Level4 directly and
	/// records one ad request.
	/// </summary>
	[Fact]
	public void PlayLoadsTheMissionsScene()
	{
		Host.Start("Menu");
		Host.Click("menu.mission8abtnclick");
		Host.Click("menu.PlaybtnClick");
		Assert.Equal("Level8a", Application.loadedLevelName);
		Host.Start("Menu");
		Host.Click("menu.PlaybtnClickfour");
		Assert.Equal("Level4", Application.loadedLevelName);
		Assert.Equal(new[] { "Evnonix_UnityApplovinAdmob" }, AdsManager.Instance.Requests);
		NoErrors();
	}

	/// <summary>
	/// Escape toggles the quit dialog off and on, and only one ad request is recorded across both
	/// openings; no hides it, yes requests quit.
	/// </summary>
	[Fact]
	public void QuitDialogTogglesAsksForOneAdAndQuits()
	{
		Host.Start("Menu");
		Host.Click("menu.ExitBtnClick");
		Assert.True(Menu.quitGO.activeSelf);
		Host.Key("escape");
		Assert.False(Menu.quitGO.activeSelf);
		Host.Key("escape");
		Assert.True(Menu.quitGO.activeSelf);
		Assert.Equal(new[] { "Evnonix_AdmobInterstitial" }, AdsManager.Instance.Requests);
		Host.Click("menu.nobtnclick");
		Assert.False(Menu.quitGO.activeSelf);
		Assert.True(Menu.menuButtonGm.activeSelf);
		Host.Click("menu.yesbtnclick");
		Assert.True(Engine.QuitRequested);
	}

	/// <summary>
	/// backtomenu, and escape from the shop, each return to the main buttons with the shop hidden.
	/// </summary>
	[Fact]
	public void BackToMenuReloadsOnTheMainView()
	{
		Host.Start("Menu");
		Host.Click("menu.startbtnclickStore");
		Host.Click("menu.backtomenu");
		Host.Wait(0.1f);
		Assert.False(menu.gunselection);
		Assert.True(Menu.menuButtonGm.activeSelf);
		Assert.False(Menu.shopManagerGm.activeSelf);
		Host.Click("menu.startbtnclickStore");
		Host.Key("escape");
		Host.Wait(0.1f);
		Assert.True(Menu.menuButtonGm.activeSelf);
		Assert.False(Menu.shopManagerGm.activeSelf);
		NoErrors();
	}

	/// <summary>
	/// From a mission 7a briefing, play and then escape return to Menu on level selection with no
	/// briefing shown; choosing mission 3 then shows only Mission3DetailGM within 3.1 s.
	/// </summary>
	[Fact]
	public void EscapeFromALevelReturnsToLevelSelectionWithTheBriefingsClosed()
	{
		Host.Start("Menu");
		Host.Click("menu.menustartbtn");
		Host.Click("menu.mission7abtnclick");
		Host.Wait(8f);
		Host.Click("menu.PlaybtnClick");
		Host.Wait(0.2f);
		Host.Key("escape");
		Host.Wait(0.2f);
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.True(Menu.levelButtonGm.activeSelf && Menu.L1.activeSelf && Menu.L15.activeSelf);
		// Reads shown panel names ending in DetailGM, so each check sees every briefing at once.
		string[] Briefings() => Host.ShownPanels().Where(name => name.EndsWith("DetailGM")).ToArray();
		Assert.Empty(Briefings());
		Host.Click("menu.mission3btnclick");
		Host.Wait(3.1f);
		Assert.Equal(new[] { "Mission3DetailGM" }, Briefings());
		NoErrors();
	}

	/// <summary>
	/// Each case sets the completed-level flag, loads Menu with levelSelection set and expects the
	/// next mission's dialog, then its detail panel within 3 s.
	/// </summary>
	[Theory]
	[InlineData(5, 6)]
	[InlineData(6, 7)]
	[InlineData(8, 9)]
	[InlineData(13, 14)]
	public void MenuOpensTheNextMissionAfterACompletedLevel(int completed, int next)
	{
		// The flag is a public static field, so it is found by name and set with a null target.
		typeof(UserInterface).GetField("level" + completed + "complete").SetValue(null, true);
		menu.levelSelection = true;
		Host.Start("Menu");
		Host.Wait(0.1f);
		Assert.Equal(next, menu.missionNumber);
		Assert.True(menu.missionDetailDialog);
		Host.Wait(3f);
		// The panel field is read by name from the current menu instance, e.g. Mission6DetailGM
		// for the case 5, 6.
		Assert.True(((GameObject)typeof(menu).GetField("Mission" + next + "DetailGM").GetValue(Menu)).activeSelf);
		NoErrors();
	}

	/// <summary>
	/// The more-games and RateUs buttons open two https URLs between them; the other clicks must
	/// log no errors, and level6btnclick loads Level13a.
	/// </summary>
	[Fact]
	public void MoreGamesAndRateUsOpenTheirAddresses()
	{
		Host.Start("Menu");
		Host.Click("menu.morebtnclick");
		Host.Click("menu.RateUs");
		Assert.Equal(2, Engine.Messages.Count(m => m.StartsWith("OpenURL: https://")));
		Host.Click("menu.sharebtnclick");
		Host.Click("menu.faceBookBtnClick");
		Host.Click("menu.PlusBtnClick");
		Host.Click("menu.le");
		Host.Click("menu.level6btnclick");
		Assert.Equal("Level13a", Application.loadedLevelName);
		NoErrors();
	}

	/// <summary>
	/// A second after choosing mission 3, the front tyre and gun1 have turned, and the first camera
	/// faces SoldierTarget3 within 0.2 between unit direction vectors.
	/// </summary>
	[Fact]
	public void MenuPropsTurn()
	{
		Host.Start("Menu");
		var tyre = Obj("FrontTyre").transform;
		var gun = Script<NewBehaviourScript>().gun1.transform;
		var camera = Obj("Firstcamera").transform;
		Quaternion tyreBefore = tyre.rotation, gunBefore = gun.rotation;
		Host.Click("menu.mission3btnclick");
		Host.Wait(1f);
		Assert.NotEqual(tyreBefore.x, tyre.rotation.x);
		Assert.NotEqual(gunBefore.y, gun.rotation.y);
		var toTarget = (Obj("SoldierTarget3").transform.position - camera.position).normalized;
		Assert.True(Vector3.Distance(camera.forward, toTarget) < 0.2f);
	}
}
