/*
 * Checks the sound manager through its printed trace and the scene's audio sources. Effects and
 * named loops go silent when the music_on pref is 0. The background track on the Engine object
 * swaps clip and pitch. Named loops are looked up by name to pause, resume and stop them. A loop
 * asked for in the last test makes no object. Each test starts from Harness.Fresh; the last one
 * passes false to it and loads home itself.
 */
using UnityEngine;
using Xunit;

public class SoundTests
{
	[Fact]
	public void EffectsPlayOnlyWithMusicOn ()
	{
		Harness.Fresh ();
		// After Fresh a button press prints its sound line, so the empty trace checked below comes
		// from music_on being 0.
		Assert.Contains ("[sound] ButtonSound", Harness.Printed (() => SoundManager.Static.ButtonSoundPlay ()));
		PlayerPrefs.SetInt ("music_on", 0);
		Assert.Equal ("", Harness.Printed (() => {
			SoundManager.Static.ButtonSoundPlay ();
			SoundManager.Static.StarSoundPlay (1);
			SoundManager.DPlayMusicInstance ("TimerRemainingSound", true, false, 1, 0);
			SoundManager.PauseMusic ("TimerRemainingSound");
			SoundManager.ResumeMusic ("TimerRemainingSound");
		}));
	}

	[Fact]
	public void BackgroundTracksSwapWithoutRestartingTheSameOne ()
	{
		Harness.Fresh ();
		AudioSource track = GameObject.Find ("Engine").GetComponent<AudioSource> ();
		Assert.Equal ("OuterBgSound", track.clip.name);
		// The outer track plays at pitch 0.6 and the inner at 0.8, so the pitch shows which call
		// set the source as well as the clip name does.
		Assert.Equal (0.6f, track.pitch);
		// Asking for the track that is already playing prints nothing.
		Assert.Equal ("", Harness.Printed (() => SoundManager.Static.OuterBgSoundPlay ()));
		SoundManager.Static.InnerBgSoundPlay ();
		Assert.Equal ("InnerBgSound", track.clip.name);
		Assert.Equal (0.8f, track.pitch);
	}

	[Fact]
	public void NamedLoopsAreFoundAgainByName ()
	{
		Harness.Fresh ();
		SoundManager.DPlayMusicInstance ("TimerRemainingSound", true, false, 1, 0);
		SoundManager.Static.PlayMusicInstance ("Count", true, true, 1, 1);
		// Each loop object is named MusicLoopInstance(key), which is how GameObject.Find reaches
		// it here and after the scene load.
		AudioSource timer = GameObject.Find ("MusicLoopInstance(TimerRemainingSound)").GetComponent<AudioSource> ();
		Assert.Equal ("TimerRemainingSound", timer.clip.name);
		Assert.True (timer.isPlaying && timer.loop);
		SoundManager.PauseMusic ("TimerRemainingSound");
		Assert.False (timer.isPlaying);
		SoundManager.ResumeMusic ("TimerRemainingSound");
		Assert.True (timer.isPlaying);

		// Loading home removes the timer loop but keeps the Count loop. Count was made through
		// Static with true as its third argument. StopMusic then removes the Count loop, and the
		// short Run lets that happen before the check.
		Application.LoadLevel ("home");
		Runtime.Run (0.02f);
		Assert.Null (GameObject.Find ("MusicLoopInstance(TimerRemainingSound)"));
		GameObject held = GameObject.Find ("MusicLoopInstance(Count)");
		Assert.Equal ("ScoreCountSound", held.GetComponent<AudioSource> ().clip.name);
		SoundManager.StopMusic ("Count");
		Runtime.Run (0.02f);
		Assert.Null (GameObject.Find ("MusicLoopInstance(Count)"));
	}

	[Fact]
	public void LoopsWithoutTheEngineDoNothing ()
	{
		Harness.Fresh (false);
		Runtime.LoadScene ("home");
		SoundManager.DPlayMusicInstance ("TimerRemainingSound");
		Assert.Null (GameObject.Find ("MusicLoopInstance(TimerRemainingSound)"));
	}
}
