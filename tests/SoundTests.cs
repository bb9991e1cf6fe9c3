/*
 * Checks the game's two audio singletons: a copy of either manager destroys itself, and
 * SoundManager picks random effects within its pitch range, loops music and stays silent while
 * muted. Each test starts a fresh Play and waits 3.1 seconds before reading the instances.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SoundTests {

	[Fact]
	public void ASecondSoundManagerOrEffectsManagerDestroysItself() {
		using var play = new Play();
		play.Do("wait 3.1");
		var sound = SoundManager.instance;
		var effects = audioEffectsManager._AEM;
		// Unity's overloaded == reports a destroyed object as null, so this passes once the copy
		// has removed itself.
		Assert.True(Object.Instantiate(sound.gameObject, Vector3.zero, Quaternion.identity) == null);
		Assert.True(Object.Instantiate(effects.gameObject, Vector3.zero, Quaternion.identity) == null);
		Assert.Same(sound, SoundManager.instance);
		Assert.Same(effects, audioEffectsManager._AEM);
	}

	[Fact]
	public void EffectsMusicAndMuting() {
		using var play = new Play();
		play.Do("wait 3.1");
		var sound = SoundManager.instance;
		var clips = new[] { AudioClip.Create("a", 4410, 1, 44100, false), AudioClip.Create("b", 4410, 1, 44100, false) };
		// The query is lazy, so the 40 draws run only when Count enumerates it below.
		var chosen = Enumerable.Range(0, 40).Select(i => {
			sound.RandomiseSfx(clips);
			Assert.InRange(sound.efxSource.pitch, sound.lowPitchRange, sound.highPitchRange);
			return sound.efxSource.clip;
		}).Distinct();
		Assert.Equal(2, chosen.Count());
		sound.RandomiseMusic(clips[1]);
		Assert.True(sound.musicSource.loop);
		// Do with no commands returns only what was printed since the previous Do.
		Assert.Contains("music: b", play.Do());
		sound.MuteSfx("musicPause");
		sound.MuteSfx("soundPause");
		sound.PlaySingle(clips[0]);
		Assert.DoesNotContain("sound: a", play.Do());
		Assert.True(sound.musicSource.mute && sound.efxSource.mute);
		sound.MuteSfx("musicPlay");
		sound.MuteSfx("soundPlay");
		Assert.False(sound.musicSource.mute || sound.efxSource.mute);
		sound.PlaySingle(clips[0]);
		Assert.Contains("sound: a", play.Do());
	}
}
