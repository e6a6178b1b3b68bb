/*
 * Plays the game's sound effects and background tracks through one shared component. Each one-shot
 * method reads the saved "music_on" flag, skips a null clip, and then fires the clip with
 * AudioSource.PlayClipAtPoint at the world origin, which creates a temporary source for each call.
 * The background tracks share this object's own AudioSource, whose volume is set once in Awake
 * from "sound_on". Named looping sounds live on separate GameObjects named
 * "MusicLoopInstance(name)", and the static pause, resume and stop helpers find them again by that
 * exact name.
 */
using UnityEngine;
/// <summary>
/// Pairs an integer id with a payload of any type and has no behaviour beyond storing both in the
/// constructor.
/// </summary>
public class LTEvent {
	public int id;//Associate ID to each event raised
	public object data;//Raise data of any type

	public LTEvent(int id,object data) {
		this.id = id;
		this.data = data;
	}
}

/// <summary>
/// Needs an AudioSource on the same GameObject, because Awake and both background methods call
/// GetComponent&lt;AudioSource&gt;() and use the result directly.
/// </summary>
public class SoundManager : MonoBehaviour {

	public AudioClip ButtonSound;
	public AudioClip LoadingPageSound;
	public AudioClip PromptPopUpSound;
	public AudioClip PromptPopDownSound;
	public AudioClip FoodReadySound;
	public AudioClip DustbinSound;
	/// <summary>
	/// The customer clip arrays are indexed directly by the Index argument: an index past the end
	/// throws before the null check runs, while a null slot is simply skipped.
	/// </summary>
	public AudioClip[] CustomerComeSound;
	public AudioClip[] CustomerImpatientSound;
	public AudioClip[] CustomerAngrySound;
	public AudioClip[] CustomerLeaveSound;
	
	public AudioClip NewItemUnlockSound;
	public AudioClip LockFoodSound;
	public AudioClip TimerRemainingSound;
	public AudioClip LevelStartSound;
	public AudioClip LevelFailedSound;
	public AudioClip LevelCompleteSound;
	public AudioClip LevelFailTimeOutSound;
	/// <summary>
	/// StarSoundPlay maps index 0, 1 and 2 to these three clips in that order.
	/// </summary>
	public AudioClip StarSound_1;
	public AudioClip StarSound_2;
	public AudioClip StarSound_3;
	public AudioClip CoinCollectSound;
	public AudioClip ScoreCountSound;
	public AudioClip TotallingSound;

	public AudioClip OuterBgSound;
	public AudioClip InnerBgSound;
	public AudioClip TikkiFrySound;
	public AudioClip SausageFrySound;
	public AudioClip FriesFrySound;
	public AudioClip FoodBurnSound;
	public AudioClip CoffeeFillSound;
	public AudioClip FoodUpgradeSound;
	/// <summary>
	/// Awake sets this to the instance that wakes, so if several exist, the last one to wake is the
	/// one reached through this field.
	/// </summary>
	public static SoundManager Static;
	public bool PauseSound;
	public AudioClip MultiplayerConnectedSound;
	public AudioClip MultiplayerWinSound;
	public AudioClip MultiplayerFailSound;
	public AudioClip MultiplayerDrawSound;
	public AudioClip AddLattuceSound;
	public AudioClip AddSauceSound;
	public AudioClip AddTomatoSound;
	public AudioClip CustomerOrderPopUpSound;
	public AudioClip PuddingRefillSound;
	public AudioClip TableItemTapSound;

	// Use this for initialization
	void Awake()
	{
		Static = this;
		// A missing key counts as on (default 1), and any stored value other than 1 mutes. The
		// volume is set only here, so nothing in this class changes it when "sound_on" changes
		// later.
		if (PlayerPrefs.GetInt("sound_on", 1) == 1)
		{
			GetComponent<AudioSource>().volume = 1.0f;
		}
		else
		{
			GetComponent<AudioSource>().volume = 0.0f;
		}
		// Starts the outer track at load; because the clip is then OuterBgSound, a later
		// OuterBgSoundPlay call returns without restarting it.
		OuterBgSoundPlay();

		
	}

	public void ButtonSoundPlay()
	{
		// "music_on" is read on every call, so toggling it takes effect on the next effect. For
		// example, if it is stored as 0, the button press is silent, and if the key was never
		// saved it plays.
		if (PlayerPrefs.GetInt("music_on", 1) == 1)
		{
			if (ButtonSound != null)
			{
				AudioSource.PlayClipAtPoint(ButtonSound, Vector3.zero);
			}
		}
	}
	public void CustomerOrderPopUpSoundPlay()
	{
		if (PlayerPrefs.GetInt("music_on", 1) == 1)
		{
			if (CustomerOrderPopUpSound != null)
			{
				AudioSource.PlayClipAtPoint(CustomerOrderPopUpSound, Vector3.zero);
			}
		}
	}
	public void FriesSoundPlay()
	{
		if (PlayerPrefs.GetInt("music_on", 1) == 1)
		{
			if (FriesFrySound != null)
			{
				AudioSource.PlayClipAtPoint(FriesFrySound, Vector3.zero);
			}
		}
	}
	public void PuddingRefillSoundPlay()
	{
		if (PlayerPrefs.GetInt("music_on", 1) == 1)
		{
			if (PuddingRefillSound != null)
			{
				AudioSource.PlayClipAtPoint(PuddingRefillSound, Vector3.zero);
			}
		}
	}
	public void TableItemTapSoundPlay()
	{
		if (PlayerPrefs.GetInt("music_on", 1) == 1)
		{
			if (TableItemTapSound != null)
			{
				AudioSource.PlayClipAtPoint(TableItemTapSound, Vector3.zero);
			}
		}
	}
	public void AddSauseSoundPlay()
	{
		if (PlayerPrefs.GetInt("music_on", 1) == 1)
		{
			if (AddSauceSound != null)
			{
				AudioSource.PlayClipAtPoint(AddSauceSound, Vector3.zero);
			}
		}
	}
	public void AddLattuceSoundPlay()
	{
		if (PlayerPrefs.GetInt("music_on", 1) == 1)
		{
			if (AddLattuceSound != null)
			{
				AudioSource.PlayClipAtPoint(AddLattuceSound, Vector3.zero);
			}
		}
	}
	public void AddTomatoSoundPlay()
	{
		if (PlayerPrefs.GetInt("music_on", 1) == 1)
		{
			if (AddTomatoSound != null)
			{
				AudioSource.PlayClipAtPoint(AddTomatoSound, Vector3.zero);
			}
		}
	}

	public void LoadingPageSoundPlay()
	{
		if (PlayerPrefs.GetInt("music_on", 1) == 1)
		{
			if (LoadingPageSound != null)
			{
				AudioSource.PlayClipAtPoint(LoadingPageSound, Vector3.zero);
			}
		}
	}

	public void PromptPopUpSoundPlay()
	{
		if (PlayerPrefs.GetInt("music_on", 1) == 1)
		{
			if (PromptPopUpSound != null)
			{
				AudioSource.PlayClipAtPoint(PromptPopUpSound, Vector3.zero);
			}
		}
	}

	public void PromptPopDownSoundPlay()
	{
		if (PlayerPrefs.GetInt("music_on", 1) == 1)
		{
			if (PromptPopDownSound != null)
			{
				AudioSource.PlayClipAtPoint(PromptPopDownSound, Vector3.zero);
			}
		}
	}
	

	public void DustbinSoundPlay()
	{
		if (PlayerPrefs.GetInt("music_on", 1) == 1)
		{
			if (DustbinSound != null)
			{
				AudioSource.PlayClipAtPoint(DustbinSound, Vector3.zero);
			}
		}
	}

	public void ReadySoundPlay()
	{
		if (PlayerPrefs.GetInt("music_on", 1) == 1)
		{
			if (FoodReadySound != null)
			{
				AudioSource.PlayClipAtPoint(FoodReadySound, Vector3.zero);
			}
		}
	}

	public void CustomerComeSoundPlay(int Index)
	{
		if (PlayerPrefs.GetInt("music_on", 1) == 1)
		{
			// With a three-element array, Index 3 throws IndexOutOfRangeException here rather than
			// being skipped.
			if (CustomerComeSound[Index] != null)
			{
				AudioSource.PlayClipAtPoint(CustomerComeSound[Index], Vector3.zero);
			}
		}
	}

	public void CustomerAngrySoundPlay(int Index)
	{
		if (PlayerPrefs.GetInt("music_on", 1) == 1)
		{
			if (CustomerAngrySound[Index] != null)
			{
				AudioSource.PlayClipAtPoint(CustomerAngrySound[Index], Vector3.zero);
			}
		}
	}

	public void CustomerLeaveSoundPlay(int Index)
	{
		if (PlayerPrefs.GetInt("music_on", 1) == 1)
		{
			if (CustomerLeaveSound[Index] != null)
			{
				AudioSource.PlayClipAtPoint(CustomerLeaveSound[Index], Vector3.zero);
			}
		}
	}
	public void CustomerImpatientSoundPlay(int Index)
	{
		
		if (PlayerPrefs.GetInt("music_on", 1) == 1)
		{
			if (CustomerImpatientSound[Index] != null)
			{
				AudioSource.PlayClipAtPoint(CustomerImpatientSound[Index], Vector3.zero);
			}
		}
	}

	public void NewItemUnlockSoundPlay()
	{
		if (PlayerPrefs.GetInt("music_on", 1) == 1)
		{
			if (NewItemUnlockSound != null)
			{
				AudioSource.PlayClipAtPoint(NewItemUnlockSound, Vector3.zero);
			}
		}
	}

	public void LockFoodSoundPlay()
	{
		if (PlayerPrefs.GetInt("music_on", 1) == 1)
		{
			if (LockFoodSound != null)
			{
				AudioSource.PlayClipAtPoint(LockFoodSound, Vector3.zero);
			}
		}
	}

	public void LevelStartSoundPlay()
	{
		if (PlayerPrefs.GetInt("music_on", 1) == 1)
		{
			if (LevelStartSound != null)
			{
				AudioSource.PlayClipAtPoint(LevelStartSound, Vector3.zero);
			}
		}
	}
	

	public void LevelFailedSoundPlay()
	{
		if (PlayerPrefs.GetInt("music_on", 1) == 1)
		{
			if (LevelFailedSound != null)
			{
				AudioSource.PlayClipAtPoint(LevelFailedSound, Vector3.zero);
			}
		}
	}
	public void MultiplayerConnectedSoundPlay()
	{
		if (PlayerPrefs.GetInt("music_on", 1) == 1)
		{
			if (MultiplayerConnectedSound != null)
			{
				AudioSource.PlayClipAtPoint(MultiplayerConnectedSound, Vector3.zero);
			}
		}
	}
	public void MultiplayerWinSoundPlay()
	{
		if (PlayerPrefs.GetInt("music_on", 1) == 1)
		{
			if (MultiplayerWinSound != null)
			{
				AudioSource.PlayClipAtPoint(MultiplayerWinSound, Vector3.zero);
			}
		}
	}
	public void MultiplayerFailSoundPlay()
	{
		if (PlayerPrefs.GetInt("music_on", 1) == 1)
		{
			if (MultiplayerFailSound != null)
			{
				AudioSource.PlayClipAtPoint(MultiplayerFailSound, Vector3.zero);
			}
		}
	}
	public void MultiplayerDrawSoundPlay()
	{
		if (PlayerPrefs.GetInt("music_on", 1) == 1)
		{
			if (MultiplayerDrawSound != null)
			{
				AudioSource.PlayClipAtPoint(MultiplayerDrawSound, Vector3.zero);
			}
		}
	}
	public void LevelFailedTimeOutSoundPlay()
	{
		if (PlayerPrefs.GetInt("music_on", 1) == 1)
		{
			if (LevelFailTimeOutSound != null)
			{
				AudioSource.PlayClipAtPoint(LevelFailTimeOutSound, Vector3.zero);
			}
		}
	}

	public void LevelCompleteSoundPlay()
	{
		if (PlayerPrefs.GetInt("music_on", 1) == 1)
		{
			if (LevelCompleteSound != null)
			{
				AudioSource.PlayClipAtPoint(LevelCompleteSound, Vector3.zero);
			}
		}
	}

	public void StarSoundPlay(int Index)
	{
		if (PlayerPrefs.GetInt("music_on", 1) == 1)
		{
			// Any Index other than 0, 1 or 2 passes the setting check and then plays nothing.
			if (Index == 0)
			{
				if (StarSound_1 != null)
				{
					AudioSource.PlayClipAtPoint(StarSound_1, Vector3.zero);
				}
			}
			else if (Index == 1)
			{
				if (StarSound_2 != null)
				{
					AudioSource.PlayClipAtPoint(StarSound_2, Vector3.zero);
				}
			}
			else if (Index == 2)
			{
				if (StarSound_3 != null)
				{
					AudioSource.PlayClipAtPoint(StarSound_3, Vector3.zero);
				}
			}
		}
	}

	public void CoinCollectSoundPlay()
	{
		if (PlayerPrefs.GetInt("music_on", 1) == 1)
		{
			if (CoinCollectSound != null)
			{
				AudioSource.PlayClipAtPoint(CoinCollectSound, Vector3.zero);
			}
		}
	}

	public void OuterBgSoundPlay()
	{
	

		// Either branch assigns and starts the clip, so the track plays whatever "sound_on" holds;
		// its loudness comes only from the volume set in Awake.
		if (PlayerPrefs.GetInt("sound_on", 1) == 1)
		{
			// The clip comparison stops a repeat call from restarting the track from the
			// beginning. Coming from the inner track, the clip is swapped and playback restarts.
			if (OuterBgSound != null && GetComponent<AudioSource>().clip != OuterBgSound)
			{
				GetComponent<AudioSource>().clip = OuterBgSound;
				GetComponent<AudioSource>().Play();
				// Pitch is set just after Play starts, and it slows the outer track to 0.6 of its
				// normal speed and pitch; the inner track uses 0.8.
				GetComponent<AudioSource>().pitch = 0.6f;
			}
		}
		else
		{
			if (OuterBgSound != null && GetComponent<AudioSource>().clip != OuterBgSound)
			{
				GetComponent<AudioSource>().clip = OuterBgSound;
				GetComponent<AudioSource>().Play();
				GetComponent<AudioSource>().pitch = 0.6f;
			}
		}
	}

	public void InnerBgSoundPlay()
	{
		if (PlayerPrefs.GetInt("sound_on", 1) == 1)
		{
			// Mirrors the outer-track logic: it restarts only when switching away from another
			// clip, and it plays regardless of "sound_on".
			if (InnerBgSound != null && GetComponent<AudioSource>().clip != InnerBgSound)
			{
				GetComponent<AudioSource>().clip = InnerBgSound;
				GetComponent<AudioSource>().Play();
				GetComponent<AudioSource>().pitch = 0.8f;
			}
		}
		else
		{
			if (InnerBgSound != null && GetComponent<AudioSource>().clip != InnerBgSound)
			{
				GetComponent<AudioSource>().clip = InnerBgSound;
				GetComponent<AudioSource>().Play();
				GetComponent<AudioSource>().pitch = 0.8f;
			}
		}
	}


	public void FoodUpgradeSoundPlay()
	{
		if (PlayerPrefs.GetInt("music_on", 1) == 1)
		{
			if (FoodUpgradeSound != null)
			{
				AudioSource.PlayClipAtPoint(FoodUpgradeSound, Vector3.zero);
			}
		}
	}

	/// <summary>
	/// Gives each named loop its own GameObject and AudioSource, so several loops can play
	/// alongside the background track. An existing object with the same name is destroyed first, so
	/// the new one replaces it.
	/// </summary>
	public void PlayMusicInstance(string audioName, bool loop = true, bool hold = false, float volume = 1.0f, int index = 0)
	{
		try
		{
			// This name string is the only link to the sound. PauseMusic, ResumeMusic and
			// StopMusic rebuild the same string, so audioName must match exactly, and
			// GameObject.Find only finds active objects.
			string str = "MusicLoopInstance(" + audioName + ")";
			GameObject aGamePlayObj = GameObject.Find(str);
			if (aGamePlayObj != null)
				Destroy(aGamePlayObj);//! destroy the same one
			aGamePlayObj = new GameObject();
			aGamePlayObj.name = str;
			aGamePlayObj.AddComponent<AudioSource>();

		
			// The clip is chosen by index alone, not by audioName: 0 is the timer-remaining clip,
			// 1 the score count and 2 the totalling clip; any other value leaves no clip assigned.
			if (index == 0)
			{
				aGamePlayObj.GetComponent<AudioSource>().clip = TimerRemainingSound;
			}
			else if (index == 1)
			{
				aGamePlayObj.GetComponent<AudioSource>().clip = ScoreCountSound;
			}
			else if (index == 2)
			{
				aGamePlayObj.GetComponent<AudioSource>().clip = TotallingSound;
			}
			aGamePlayObj.GetComponent<AudioSource>().volume = volume;
			aGamePlayObj.GetComponent<AudioSource>().loop = loop;

			// When hold is true, the loop survives scene changes until StopMusic destroys it.
			if (hold)
				DontDestroyOnLoad(aGamePlayObj);//Not destroyed when changing level

			// When music is off, the object is still created but silent, and ResumeMusic leaves
			// it silent.
			if (PlayerPrefs.GetInt("music_on", 1) == 1)
			{
				aGamePlayObj.GetComponent<AudioSource>().Play();
			}
			else
			{
				aGamePlayObj.GetComponent<AudioSource>().Stop();
			}
		}
		catch (System.Collections.Generic.KeyNotFoundException)
		{
			Debug.Log("The sound file name \"" + audioName + "\" not found");
		}
	}

	/// <summary>
	/// Finds the GameObject named "Engine" and forwards to its SoundManager. Any exception, such as
	/// no such object or no component, is swallowed, so the call then does nothing.
	/// </summary>
	public static void DPlayMusicInstance(string audioName, bool loop = true, bool hold = false, float volume = 1.0f, int index = 0)
	{
		try
		{
			GameObject.Find("Engine").GetComponent<SoundManager>().PlayMusicInstance(audioName, loop, hold, volume, index);
		}
		catch (System.Exception)
		{
		}
	}

	/// <summary>
	/// Does nothing when no object with this name exists; the paused object stays in the scene
	/// until StopMusic destroys it.
	/// </summary>
	public static void PauseMusic(string audioName)
	{
		string str = "MusicLoopInstance(" + audioName + ")";
		GameObject aGamePlayObj = GameObject.Find(str);
		if (aGamePlayObj != null)
		{
			aGamePlayObj.GetComponent<AudioSource>().Pause();
		}
	}

	public static void ResumeMusic(string audioName)
	{
		string str = "MusicLoopInstance(" + audioName + ")";
		GameObject aGamePlayObj = GameObject.Find(str);
		if (aGamePlayObj != null && PlayerPrefs.GetInt("music_on", 1) == 1)
		{
			aGamePlayObj.GetComponent<AudioSource>().Play();
		}
	}

	public static void StopMusic(string audioName)
	{
		string str = "MusicLoopInstance(" + audioName + ")";
		GameObject aGamePlayObj = GameObject.Find(str);
		if (aGamePlayObj != null)
		{
			// Destroying the object ends the sound and frees the name, so a later
			// PlayMusicInstance with the same audioName creates a fresh object.
			Destroy(aGamePlayObj);
		}
	}
}
