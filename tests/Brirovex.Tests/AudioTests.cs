/*
 * Drives the AudioController through EngineLoop frames and checks which clip its music source
 * holds, and at what volume, after each transition mode. It also checks that effects play on the
 * first child's AudioSource at the sound volume. Each test builds the controller itself on the
 * cleared state GameFixture gives.
 */
using UnityEngine;
using Xunit;

namespace Brirovex.Tests
{
    public class AudioTests : GameFixture
    {
        [Fact]
        public void TheIntroLeadsIntoTheMenuLoopAndTransitionsFadeToTheNextTrack()
        {
            GameValues.MusicOn = true;
            // The intro gets a one-second clip, so it ends within the frames run below and hands
            // over to the looping menu track.
            Resources.Register("Audio/Background/LoungeIntro", new AudioClip { name = "LoungeIntro", length = 1f });
            AudioController audio = BuildAudioController();
            AudioSource music = audio.GetComponent<AudioSource>();

            audio.PlayAudio(AudioTransitionModes.Intro);
            EngineLoop.Run(45);
            Assert.Equal("LoungeIntro", music.clip.name);
            EngineLoop.Run(10);
            Assert.Equal("Lounge", music.clip.name);
            Assert.True(music.loop && music.isPlaying);

            // A transition fades the current track down before switching. Ten frames in, it is
            // still Lounge at a reduced volume.
            audio.PlayAudio(AudioTransitionModes.MenuToLevel);
            EngineLoop.Run(10);
            Assert.InRange(music.volume, 0.01f, 0.9f);
            Assert.Equal("Lounge", music.clip.name);
            EngineLoop.Run(30);
            Assert.Equal("Bobber", music.clip.name);
            Assert.Equal(1f, music.volume);

            audio.PlayAudio(AudioTransitionModes.LevelToLevel);
            EngineLoop.Run(40);
            Assert.Equal("ChillingOasis", music.clip.name);
            audio.PlayAudio(AudioTransitionModes.LevelToMenu);
            EngineLoop.Run(40);
            Assert.Equal("Lounge", music.clip.name);

            audio.FadeMasterVolume(0.3f);
            EngineLoop.Run(20);
            Assert.Equal(0.3f, music.volume);
        }

        [Fact]
        public void WithMusicOffTheIntroStaysSilentAndEffectsUseTheSoundVolume()
        {
            // The fixture's reset leaves MusicOn false, so the intro stays silent.
            GameValues.SoundVolume = 0.5f;
            AudioController audio = BuildAudioController();
            audio.PlayAudio(AudioTransitionModes.Intro);
            Assert.False(audio.GetComponent<AudioSource>().isPlaying);

            audio.PlayEffect(ButtonAudioEffects.Sound4);
            AudioSource effects = audio.transform.GetChild(0).GetComponent<AudioSource>();
            Assert.Equal("Sound4", effects.clip.name);
            Assert.Equal(0.5f, effects.volume);
        }
    }
}
