/*
 * Runs the main menu scene. Start copies saved settings and inventory counts from PlayerPrefs into
 * static stats, normalizes the level-unlock flags and clears per-run gem state. Button handlers
 * set up in the scene switch between the menu, store and level-selection views, toggle two audio
 * preferences, step through a three-image story and start asynchronous scene loads, whose progress
 * Update draws on a bar. OnGUI runs on every GUI event and maps the quit flag and the
 * LEVEL2–LEVEL6 keys onto lock, clear and blinking level objects. Most methods re-read the
 * PlayerPrefs strings on each call rather than caching them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class LiveMenu : MonoBehaviour
{
	public virtual void Start()
	{
		Time.timeScale = 1f;
		AudioListener.volume = 1f;
		// A speed of -1 marks each fan-out animation as closed. levelLoad reads this sign to
		// decide the direction of its next play, so these lines must run before the first
		// levelLoad call.
		MoreButton.animation["MoreAnim"].speed = -1f;
		ShareButton.animation["ShareAnim"].speed = -1f;
		SoundButtonoff.animation["SoundAnim"].speed = -1f;
		SoundButton.animation["SoundAnim"].speed = -1f;
		MusicButtonoff.animation["MusicAnim"].speed = -1f;
		MusicButton.animation["MusicAnim"].speed = -1f;
		SettingButton.animation["SettingAnim"].speed = -1f;
		// The story always starts at the first image, and the first level-blink loop may start
		// once OnGUI runs.
		storyImgCount = 0;
		ishover = true;
		isQuit = false;
		// Each unlock key is rewritten as exactly "true" or "false". OnGUI tests for those two
		// exact strings, and a key that was never saved reads back as an empty string, which would
		// match neither branch and leave that level's objects unchanged.
		if (PlayerPrefs.GetString("LEVEL2").Equals("true"))
		{
			PlayerPrefs.SetString("LEVEL2", "true");
		}
		else
		{
			PlayerPrefs.SetString("LEVEL2", "false");
		}
		if (PlayerPrefs.GetString("LEVEL3").Equals("true"))
		{
			PlayerPrefs.SetString("LEVEL3", "true");
		}
		else
		{
			PlayerPrefs.SetString("LEVEL3", "false");
		}
		if (PlayerPrefs.GetString("LEVEL4").Equals("true"))
		{
			PlayerPrefs.SetString("LEVEL4", "true");
		}
		else
		{
			PlayerPrefs.SetString("LEVEL4", "false");
		}
		if (PlayerPrefs.GetString("LEVEL5").Equals("true"))
		{
			PlayerPrefs.SetString("LEVEL5", "true");
		}
		else
		{
			PlayerPrefs.SetString("LEVEL5", "false");
		}
		if (PlayerPrefs.GetString("LEVEL6").Equals("true"))
		{
			PlayerPrefs.SetString("LEVEL6", "true");
		}
		else
		{
			PlayerPrefs.SetString("LEVEL6", "false");
		}
		// As with the level keys, the two audio keys are forced to "True" or "False". Any other
		// stored value, including a missing key, becomes "True", so both options default to on.
		if (PlayerPrefs.GetString("MusicOn") == "False")
		{
			PlayerPrefs.SetString("MusicOn", "False");
			PlayerPrefs.Save();
		}
		else
		{
			PlayerPrefs.SetString("MusicOn", "True");
			PlayerPrefs.Save();
		}
		if (PlayerPrefs.GetString("SoundOn") == "False")
		{
			PlayerPrefs.SetString("SoundOn", "False");
			PlayerPrefs.Save();
		}
		else
		{
			PlayerPrefs.SetString("SoundOn", "True");
			PlayerPrefs.Save();
		}
		// SoundButton/SoundButtonoff follow the "MusicOn" key and MusicButton/MusicButtonoff
		// follow "SoundOn". The same pairing is used in Update, OnGUI, no, sound and music.
		if (PlayerPrefs.GetString("SoundOn") == "True")
		{
			MusicButton.SetActive(true);
			MusicButtonoff.SetActive(false);
		}
		if (PlayerPrefs.GetString("SoundOn") == "False")
		{
			MusicButton.SetActive(false);
			MusicButtonoff.SetActive(true);
		}
		if (PlayerPrefs.GetString("MusicOn") == "True")
		{
			SoundButton.SetActive(true);
			SoundButtonoff.SetActive(false);
		}
		if (PlayerPrefs.GetString("MusicOn") == "False")
		{
			SoundButtonoff.SetActive(true);
			SoundButton.SetActive(false);
		}
		// Arrows have a floor of 24. A missing key reads as 0 and is raised to 24 and saved, a
		// stored 10 also becomes 24, and a stored 30 is kept.
		if (PlayerPrefs.GetInt("noOfArrowss") < 24)
		{
			StatsControl.noOfArrows = 24;
			PlayerPrefs.SetInt("noOfArrowss", StatsControl.noOfArrows);
			PlayerPrefs.Save();
		}
		else
		{
			StatsControl.noOfArrows = PlayerPrefs.GetInt("noOfArrowss");
		}
		StatsControl.noOfSwords = PlayerPrefs.GetInt("noOfSwords");
		StatsControl.noOfHealthkit = PlayerPrefs.GetInt("noOfHealthKit");
		StatsControl.noOfCoins = PlayerPrefs.GetInt("totalCoins");
		// Gem flags and the gem counter are cleared every time the menu starts, so collected gems
		// do not carry over between runs.
		PlayerPrefs.SetString("gem1", "false");
		PlayerPrefs.SetString("gem2", "false");
		PlayerPrefs.SetString("gem3", "false");
		PlayerPrefs.SetString("gem4", "false");
		PlayerPrefs.Save();
		GameController.gemCounter = 0;
		// isLevelSelect is static, so it keeps its value across scene loads. When StoreBtnFunc set
		// it before a level was loaded, coming back to this scene reopens the selection screen
		// directly and hides the banner.
		if (isLevelSelect)
		{
			selectionIMG.SetActive(true);
			AdsManager.SharedObject().HideBanner();
		}
	}
	/// <summary>
	/// Moves from the store view to level selection. It sets isLevelSelect, which makes Escape call
	/// back and hides the OnGUI store button.
	/// </summary>
	public virtual void StoreBtnFunc()
	{
		if (PlayerPrefs.GetString("MusicOn") == "True")
		{
			audio.PlayOneShot(buttonClick, 0.2f);
		}
		isLevelSelect = true;
		selectionIMG.SetActive(true);
		storeGrafix.SetActive(false);
		storeCam.SetActive(false);
		playerCam.SetActive(true);
		Time.timeScale = 1f;
	}
	public virtual void Update()
	{
		// Escape is ignored while the More fan-out animation is playing.
		if (Input.GetKeyUp(KeyCode.Escape) && !MoreButton.animation.IsPlaying("MoreAnim"))
		{
			if (isLevelSelect)
			{
				back();
			}
			else
			{
				// The quit flag is toggled only when the selection image is hidden, so Escape can
				// both open and close the quit dialog. When the flag ends up false, the buttons
				// that OnGUI hid for the dialog are turned back on, following the saved audio
				// keys.
				if (!selectionIMG.activeSelf)
				{
					isQuit = !isQuit;
				}
				if (!isQuit)
				{
					MoreButton.SetActive(true);
					ShareButton.SetActive(true);
					if (PlayerPrefs.GetString("SoundOn") == "True")
					{
						MusicButton.SetActive(true);
					}
					if (PlayerPrefs.GetString("SoundOn") == "False")
					{
						MusicButtonoff.SetActive(true);
					}
					if (PlayerPrefs.GetString("MusicOn") == "True")
					{
						SoundButton.SetActive(true);
					}
					if (PlayerPrefs.GetString("MusicOn") == "False")
					{
						SoundButtonoff.SetActive(true);
					}
				}
			}
		}
		// Loading is assigned by the level-load methods. The bar's x scale follows the load
		// progress with a small overshoot, for example progress 1.0 gives a scale of 1.02.
		if (Loading != null)
		{
			LoadingBarFG.transform.localScale = new Vector2(Loading.progress * 1.02f, 1f);
		}
	}
	public virtual void OnGUI()
	{
		if (!isQuit)
		{
			if (!isLevelSelect)
			{
				// The immediate-mode store button is placed in screen fractions. At 1280×720 its
				// rect is x 755.2, y 446.4, 192 wide and 72 high, with no label and the first
				// custom style of mySkin.
				if (GUI.Button(new Rect((Screen.width * .59f), (Screen.height * .62f), (Screen.width * .15f), (Screen.height * .1f)), string.Empty, mySkin.customStyles[0]))
				{
					// The store opens only once the More animation has stopped, matching the
					// Escape guard in Update.
					if (!MoreButton.animation.IsPlaying("MoreAnim"))
					{
						menuBtns.SetActive(false);
						storeGrafix.SetActive(true);
						storeCam.SetActive(true);
						playerCam.SetActive(false);
						AdsManager.SharedObject().HideBanner();
					}
				}
			}
			generalButton.SetActive(true);
			quitDialog.SetActive(false);
		}
		else
		{
			generalButton.SetActive(false);
			quitDialog.SetActive(true);
			MoreButton.SetActive(false);
			ShareButton.SetActive(false);
			if (PlayerPrefs.GetString("SoundOn") == "True")
			{
				MusicButton.SetActive(false);
			}
			if (PlayerPrefs.GetString("SoundOn") == "False")
			{
				MusicButtonoff.SetActive(false);
			}
			if (PlayerPrefs.GetString("MusicOn") == "True")
			{
				SoundButton.SetActive(false);
			}
			if (PlayerPrefs.GetString("MusicOn") == "False")
			{
				SoundButtonoff.SetActive(false);
			}
		}
		// Each unlock key is handled in turn. Level N+1 being "true" removes its lock and shows
		// level N as cleared. The highest unlocked level whose successor is still "false" is the
		// one that blinks. For example, LEVEL2 "true" and LEVEL3 "false" clears level 1 and blinks
		// level 2.
		if (PlayerPrefs.GetString("LEVEL2") == "false")
		{
			level2lock.SetActive(true);
			level2.SetActive(false);
			// ishover becomes false inside the levelXnormal call, so the blink loop starts only on
			// the first GUI pass after Start, even though OnGUI runs many times per frame.
			if (ishover)
			{
				level1normal();
			}
		}
		else if (PlayerPrefs.GetString("LEVEL2") == "true")
		{
			level2lock.SetActive(false);
			level1clear.SetActive(true);
			level1.SetActive(false);
			level1hover.SetActive(false);
			if (PlayerPrefs.GetString("LEVEL3") == "false" && ishover)
			{
				level2normal();
			}
		}
		if (PlayerPrefs.GetString("LEVEL3") == "false")
		{
			level3lock.SetActive(true);
			level3.SetActive(false);
		}
		else if (PlayerPrefs.GetString("LEVEL3") == "true")
		{
			level3lock.SetActive(false);
			level2clear.SetActive(true);
			level2.SetActive(false);
			level2hover.SetActive(false);
			if (PlayerPrefs.GetString("LEVEL4") == "false" && ishover)
			{
				level3normal();
			}
		}
		if (PlayerPrefs.GetString("LEVEL4") == "false")
		{
			level4lock.SetActive(true);
			level4.SetActive(false);
		}
		else if (PlayerPrefs.GetString("LEVEL4") == "true")
		{
			level4lock.SetActive(false);
			level3clear.SetActive(true);
			level3.SetActive(false);
			level3hover.SetActive(false);
			if (PlayerPrefs.GetString("LEVEL5") == "false" && ishover)
			{
				level4normal();
			}
		}
		if (PlayerPrefs.GetString("LEVEL5") == "false")
		{
			level5lock.SetActive(true);
			level5.SetActive(false);
		}
		else if (PlayerPrefs.GetString("LEVEL5") == "true")
		{
			level5lock.SetActive(false);
			level4clear.SetActive(true);
			level4.SetActive(false);
			level4hover.SetActive(false);
			// Level 5 is the last one in this chain. A "true" LEVEL6 only marks it as cleared,
			// since there is no level 6 object to unlock.
			if (PlayerPrefs.GetString("LEVEL6") == "false")
			{
				if (ishover)
				{
					level5normal();
				}
			}
			else if (PlayerPrefs.GetString("LEVEL6") == "true")
			{
				level5clear.SetActive(true);
			}
		}
	}
	/// <summary>
	/// Moves the story forward one image. The outgoing image plays its exit clip and the incoming
	/// image plays its entry clip from the start. On the last image (count 2), next is hidden and
	/// letsAttackAnim is shown.
	/// </summary>
	public virtual void next()
	{
		storyImgCount++;
		if (storyImgCount == 1)
		{
			oneImg.animation["11Anim2"].normalizedTime = 0f;
			oneImg.animation["11Anim2"].speed = 1f;
			oneImg.animation.Play("11Anim2");
			TwoImg.animation["11Anim1"].normalizedTime = 0f;
			TwoImg.animation["11Anim1"].speed = 1f;
			TwoImg.animation.Play("11Anim1");
			previousbtn.SetActive(true);
			nextbtn.SetActive(true);
			letsAttackAnim.SetActive(false);
		}
		else if (storyImgCount == 2)
		{
			TwoImg.animation["11Anim2"].normalizedTime = 0f;
			TwoImg.animation["11Anim2"].speed = 1f;
			TwoImg.animation.Play("11Anim2");
			ThreeImg.animation["11Anim1"].normalizedTime = 0f;
			ThreeImg.animation["11Anim1"].speed = 1f;
			ThreeImg.animation.Play("11Anim1");
			nextbtn.SetActive(false);
			letsAttackAnim.SetActive(true);
		}
	}
	/// <summary>
	/// Reverses the step that next took. It plays the same clips from normalizedTime 1 at speed -1,
	/// so each image animates back to where it was before that step.
	/// </summary>
	public virtual void previous()
	{
		storyImgCount--;
		if (storyImgCount == 0)
		{
			oneImg.animation["11Anim2"].normalizedTime = 1f;
			oneImg.animation["11Anim2"].speed = -1f;
			oneImg.animation.Play("11Anim2");
			TwoImg.animation["11Anim1"].normalizedTime = 1f;
			TwoImg.animation["11Anim1"].speed = -1f;
			TwoImg.animation.Play("11Anim1");
			previousbtn.SetActive(false);
			letsAttackAnim.SetActive(false);
		}
		else if (storyImgCount == 1)
		{
			ThreeImg.animation["11Anim1"].normalizedTime = 1f;
			ThreeImg.animation["11Anim1"].speed = -1f;
			ThreeImg.animation.Play("11Anim1");
			TwoImg.animation["11Anim2"].normalizedTime = 1f;
			TwoImg.animation["11Anim2"].speed = -1f;
			TwoImg.animation.Play("11Anim2");
			previousbtn.SetActive(true);
			nextbtn.SetActive(true);
			letsAttackAnim.SetActive(false);
		}
	}
	public virtual void levelLoad()
	{
		if (PlayerPrefs.GetString("MusicOn") == "True")
		{
			audio.PlayOneShot(buttonClick, 0.1f);
		}
		// Each fan-out animation is a toggle that uses the sign of its speed as state. A speed of
		// -1 (closed) plays forward from 0 and stores +1. A speed of +1 plays backward from 1 and
		// stores -1. All seven buttons flip together, so the on and off variants of each audio
		// button stay in step.
		if (SettingButton.animation["SettingAnim"].speed == -1)
		{
			SettingButton.animation["SettingAnim"].normalizedTime = 0f;
			SettingButton.animation["SettingAnim"].speed = 1f;
			SettingButton.animation.Play("SettingAnim");
		}
		else if (SettingButton.animation["SettingAnim"].speed == 1)
		{
			SettingButton.animation["SettingAnim"].normalizedTime = 1f;
			SettingButton.animation["SettingAnim"].speed = -1f;
			SettingButton.animation.Play("SettingAnim");
		}
		if (MoreButton.animation["MoreAnim"].speed == -1)
		{
			MoreButton.animation["MoreAnim"].normalizedTime = 0f;
			MoreButton.animation["MoreAnim"].speed = 1f;
			MoreButton.animation.Play("MoreAnim");
		}
		else if (MoreButton.animation["MoreAnim"].speed == 1)
		{
			MoreButton.animation["MoreAnim"].normalizedTime = 1f;
			MoreButton.animation["MoreAnim"].speed = -1f;
			MoreButton.animation.Play("MoreAnim");
		}
		if (ShareButton.animation["ShareAnim"].speed == -1)
		{
			ShareButton.animation["ShareAnim"].normalizedTime = 0f;
			ShareButton.animation["ShareAnim"].speed = 1f;
			ShareButton.animation.Play("ShareAnim");
		}
		else if (ShareButton.animation["ShareAnim"].speed == 1)
		{
			ShareButton.animation["ShareAnim"].normalizedTime = 1f;
			ShareButton.animation["ShareAnim"].speed = -1f;
			ShareButton.animation.Play("ShareAnim");
		}
		if (SoundButton.animation["SoundAnim"].speed == -1)
		{
			SoundButton.animation["SoundAnim"].normalizedTime = 0f;
			SoundButton.animation["SoundAnim"].speed = 1f;
			SoundButton.animation.Play("SoundAnim");
		}
		else if (SoundButton.animation["SoundAnim"].speed == 1)
		{
			SoundButton.animation["SoundAnim"].normalizedTime = 1f;
			SoundButton.animation["SoundAnim"].speed = -1f;
			SoundButton.animation.Play("SoundAnim");
		}
		if (SoundButtonoff.animation["SoundAnim"].speed == -1)
		{
			SoundButtonoff.animation["SoundAnim"].normalizedTime = 0f;
			SoundButtonoff.animation["SoundAnim"].speed = 1f;
			SoundButtonoff.animation.Play("SoundAnim");
		}
		else if (SoundButtonoff.animation["SoundAnim"].speed == 1)
		{
			SoundButtonoff.animation["SoundAnim"].normalizedTime = 1f;
			SoundButtonoff.animation["SoundAnim"].speed = -1f;
			SoundButtonoff.animation.Play("SoundAnim");
		}
		if (MusicButton.animation["MusicAnim"].speed == -1)
		{
			MusicButton.animation["MusicAnim"].normalizedTime = 0f;
			MusicButton.animation["MusicAnim"].speed = 1f;
			MusicButton.animation.Play("MusicAnim");
		}
		else if (MusicButton.animation["MusicAnim"].speed == 1)
		{
			MusicButton.animation["MusicAnim"].normalizedTime = 1f;
			MusicButton.animation["MusicAnim"].speed = -1f;
			MusicButton.animation.Play("MusicAnim");
		}
		if (MusicButtonoff.animation["MusicAnim"].speed == -1)
		{
			MusicButtonoff.animation["MusicAnim"].normalizedTime = 0f;
			MusicButtonoff.animation["MusicAnim"].speed = 1f;
			MusicButtonoff.animation.Play("MusicAnim");
		}
		else if (MusicButtonoff.animation["MusicAnim"].speed == 1)
		{
			MusicButtonoff.animation["MusicAnim"].normalizedTime = 1f;
			MusicButtonoff.animation["MusicAnim"].speed = -1f;
			MusicButtonoff.animation.Play("MusicAnim");
		}
	}
	/// <summary>
	/// Flips the "MusicOn" key, shows the matching SoundButton variant and plays that variant's
	/// clip forward. The click sound is checked against "MusicOn" as it was before the flip.
	/// </summary>
	public virtual void sound()
	{
		if (PlayerPrefs.GetString("MusicOn") == "True")
		{
			if (PlayerPrefs.GetString("MusicOn") == "True")
			{
				audio.PlayOneShot(buttonClick, 0.1f);
			}
			SoundButton.SetActive(false);
			SoundButtonoff.SetActive(true);
			SoundButtonoff.animation["SoundAnim"].normalizedTime = 0f;
			SoundButtonoff.animation["SoundAnim"].speed = 1f;
			SoundButtonoff.animation.Play("SoundAnim");
			PlayerPrefs.SetString("MusicOn", "False");
			PlayerPrefs.Save();
		}
		else
		{
			if (PlayerPrefs.GetString("MusicOn") == "True")
			{
				audio.PlayOneShot(buttonClick, 0.1f);
			}
			SoundButton.SetActive(true);
			SoundButtonoff.SetActive(false);
			SoundButton.animation["SoundAnim"].normalizedTime = 0f;
			SoundButton.animation["SoundAnim"].speed = 1f;
			SoundButton.animation.Play("SoundAnim");
			PlayerPrefs.SetString("MusicOn", "True");
			PlayerPrefs.Save();
		}
	}
	/// <summary>
	/// Flips the "SoundOn" key and swaps the MusicButton variants. The click sound is still
	/// controlled by "MusicOn", as in every handler of this class.
	/// </summary>
	public virtual void music()
	{
		if (PlayerPrefs.GetString("SoundOn") == "True")
		{
			if (PlayerPrefs.GetString("MusicOn") == "True")
			{
				audio.PlayOneShot(buttonClick, 0.1f);
			}
			MusicButton.SetActive(false);
			MusicButtonoff.SetActive(true);
			MusicButtonoff.animation["MusicAnim"].normalizedTime = 0f;
			MusicButtonoff.animation["MusicAnim"].speed = 1f;
			MusicButtonoff.animation.Play("MusicAnim");
			PlayerPrefs.SetString("SoundOn", "False");
			PlayerPrefs.Save();
		}
		else
		{
			if (PlayerPrefs.GetString("MusicOn") == "True")
			{
				audio.PlayOneShot(buttonClick, 0.1f);
			}
			MusicButton.SetActive(true);
			MusicButtonoff.SetActive(false);
			MusicButton.animation["MusicAnim"].normalizedTime = 0f;
			MusicButton.animation["MusicAnim"].speed = 1f;
			MusicButton.animation.Play("MusicAnim");
			PlayerPrefs.SetString("SoundOn", "True");
			PlayerPrefs.Save();
		}
	}
	/// <summary>
	/// Confirms the quit dialog and exits the application after starting the click sound.
	/// </summary>
	public virtual void yes()
	{
		if (PlayerPrefs.GetString("MusicOn") == "True")
		{
			audio.PlayOneShot(buttonClick, 0.1f);
		}
		Application.Quit();
	}
	/// <summary>
	/// Closes the quit dialog. It clears isQuit so OnGUI stops hiding the buttons, then shows the
	/// buttons that match the saved audio keys, as Update does.
	/// </summary>
	public virtual void no()
	{
		if (PlayerPrefs.GetString("MusicOn") == "True")
		{
			audio.PlayOneShot(buttonClick, 0.1f);
		}
		isQuit = false;
		MoreButton.SetActive(true);
		ShareButton.SetActive(true);
		if (PlayerPrefs.GetString("SoundOn") == "True")
		{
			MusicButton.SetActive(true);
		}
		if (PlayerPrefs.GetString("SoundOn") == "False")
		{
			MusicButtonoff.SetActive(true);
		}
		if (PlayerPrefs.GetString("MusicOn") == "True")
		{
			SoundButton.SetActive(true);
		}
		if (PlayerPrefs.GetString("MusicOn") == "False")
		{
			SoundButtonoff.SetActive(true);
		}
	}
	/// <summary>
	/// The levelXnormal and levelhoverX methods call each other through Invoke every 0.3 s, which
	/// makes a level alternate between its normal and hover objects on a 0.6 s cycle. Setting
	/// ishover here keeps OnGUI from starting a second loop.
	/// </summary>
	public virtual void level1normal()
	{
		level1.SetActive(true);
		level1hover.SetActive(false);
		Invoke("levelhover1", 0.3f);
		ishover = false;
	}
	public virtual void level2normal()
	{
		level2.SetActive(true);
		level2hover.SetActive(false);
		Invoke("levelhover2", 0.3f);
		ishover = false;
	}
	public virtual void level3normal()
	{
		level3hover.SetActive(false);
		level3.SetActive(true);
		Invoke("levelhover3", 0.3f);
		ishover = false;
	}
	public virtual void level4normal()
	{
		level4.SetActive(true);
		level4hover.SetActive(false);
		Invoke("levelhover4", 0.3f);
		ishover = false;
	}
	public virtual void level5normal()
	{
		level5.SetActive(true);
		level5hover.SetActive(false);
		Invoke("levelhover5", 0.3f);
		ishover = false;
	}
	public virtual void levelhover1()
	{
		level1hover.SetActive(true);
		level1.SetActive(false);
		Invoke("level1normal", 0.3f);
	}
	public virtual void levelhover2()
	{
		level2hover.SetActive(true);
		level2.SetActive(false);
		Invoke("level2normal", 0.3f);
	}
	public virtual void levelhover3()
	{
		level3hover.SetActive(true);
		level3.SetActive(false);
		Invoke("level3normal", 0.3f);
	}
	public virtual void levelhover4()
	{
		level4hover.SetActive(true);
		level4.SetActive(false);
		Invoke("level4normal", 0.3f);
	}
	public virtual void levelhover5()
	{
		level5hover.SetActive(true);
		level5.SetActive(false);
		Invoke("level5normal", 0.3f);
	}
	/// <summary>
	/// Opens the developer's store page through the platform's URL handler.
	/// </summary>
	public virtual void moregames()
	{
		if (PlayerPrefs.GetString("MusicOn") == "True")
		{
			audio.PlayOneShot(buttonClick, 0.1f);
		}
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
	}
	/// <summary>
	/// Returns from level selection to the store view. It is called both by the button and by
	/// Escape while isLevelSelect is set.
	/// </summary>
	public virtual void back()
	{
		if (PlayerPrefs.GetString("MusicOn") == "True")
		{
			audio.PlayOneShot(buttonClick, 0.1f);
		}
		isLevelSelect = false;
		selectionIMG.SetActive(false);
		storeGrafix.SetActive(true);
		storeCam.SetActive(true);
		playerCam.SetActive(false);
		menuBtns.SetActive(false);
	}
	public virtual void StoryFunc()
	{
		if (PlayerPrefs.GetString("MusicOn") == "True")
		{
			audio.PlayOneShot(buttonClick, 0.1f);
		}
		// The story is shown until "pehliBar" holds "han". levelLoad1 stores that value, so later
		// presses skip the story and load scene index 1 at once.
		if (PlayerPrefs.GetString("pehliBar") != "han")
		{
			oneImg.SetActive(true);
			TwoImg.SetActive(true);
			ThreeImg.SetActive(true);
			nextbtn.SetActive(true);
			Time.timeScale = 1f;
		}
		else
		{
			loadingImg.SetActive(true);
			Loading = Application.LoadLevelAsync(1);
		}
	}
	/// <summary>
	/// Each levelLoadN shows the loading image and stores the async operation in Loading for
	/// Update's progress bar. Levels 1 to 5 map to build indices 1, 2, 4, 5 and 7.
	/// </summary>
	public virtual void levelLoad1()
	{
		if (PlayerPrefs.GetString("MusicOn") == "True")
		{
			audio.PlayOneShot(buttonClick, 0.1f);
		}
		loadingImg.SetActive(true);
		PlayerPrefs.SetString("pehliBar", "han");
		PlayerPrefs.Save();
		Loading = Application.LoadLevelAsync(1);
	}
	public virtual void levelLoad2()
	{
		if (PlayerPrefs.GetString("MusicOn") == "True")
		{
			audio.PlayOneShot(buttonClick, 0.1f);
		}
		loadingImg.SetActive(true);
		Loading = Application.LoadLevelAsync(2);
	}
	public virtual void levelLoad3()
	{
		if (PlayerPrefs.GetString("MusicOn") == "True")
		{
			audio.PlayOneShot(buttonClick, 0.1f);
		}
		loadingImg.SetActive(true);
		// Store.weaponCount is reset to 0 only on this path, before scene 4 loads.
		Store.weaponCount = 0;
		Loading = Application.LoadLevelAsync(4);
	}
	public virtual void levelLoad4()
	{
		if (PlayerPrefs.GetString("MusicOn") == "True")
		{
			audio.PlayOneShot(buttonClick, 0.1f);
		}
		loadingImg.SetActive(true);
		Loading = Application.LoadLevelAsync(5);
	}
	public virtual void levelLoad5()
	{
		if (PlayerPrefs.GetString("MusicOn") == "True")
		{
			audio.PlayOneShot(buttonClick, 0.1f);
		}
		loadingImg.SetActive(true);
		Loading = Application.LoadLevelAsync(7);
	}
	/// <summary>
	/// Shows the large Android activity indicator and then yields a zero-second wait. Nothing in
	/// this coroutine stops the indicator.
	/// </summary>
	public virtual IEnumerator Load()
	{
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(0f);
	}
	/// <summary>
	/// Assigned by the level-load methods. It stays null until a load starts, which keeps Update
	/// from touching the progress bar.
	/// </summary>
	public AsyncOperation Loading;
	public AudioClip buttonClick;
	public GameObject loadingImg;
	public GameObject menuBtns;
	public GameObject storeGrafix;
	public GameObject storeCam;
	public GameObject playerCam;
	public GameObject LoadingBarFG;
	public GameObject oneImg;
	public GameObject TwoImg;
	public GameObject ThreeImg;
	public GameObject nextbtn;
	public GameObject previousbtn;
	public GameObject letsAttackAnim;
	/// <summary>
	/// Index of the current story image, from 0 to 2. next and previous change it and then branch
	/// on the new value.
	/// </summary>
	public int storyImgCount;
	public GameObject SettingButton;
	public GameObject MoreButton;
	public GameObject ShareButton;
	public GameObject SoundButton;
	public GameObject MusicButton;
	public GameObject SoundButtonoff;
	public GameObject MusicButtonoff;
	public GameObject selectionIMG;
	/// <summary>
	/// Static and not serialized, so the scene never sets it. It keeps its value between scene
	/// loads until StoreBtnFunc or back changes it.
	/// </summary>
	[NonSerialized]
	public static bool isLevelSelect;
	/// <summary>
	/// Set to true in Start. The first levelXnormal call clears it so that only one blink loop is
	/// started.
	/// </summary>
	public bool ishover;
	/// <summary>
	/// Controls whether OnGUI shows the quit dialog. Escape in Update toggles it, and no clears it.
	/// </summary>
	public bool isQuit;
	public GameObject level1;
	public GameObject level2;
	public GameObject level3;
	public GameObject level4;
	public GameObject level5;
	public GameObject level1hover;
	public GameObject level2hover;
	public GameObject level3hover;
	public GameObject level4hover;
	public GameObject level5hover;
	public GameObject level2lock;
	public GameObject level3lock;
	public GameObject level4lock;
	public GameObject level5lock;
	public GameObject level1clear;
	public GameObject level2clear;
	public GameObject level3clear;
	public GameObject level4clear;
	public GameObject level5clear;
	public GameObject generalButton;
	public GUISkin mySkin;
	public GameObject quitDialog;
}
