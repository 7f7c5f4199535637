/*
 * Tests the settings screen and music object together: muting music and effects, the on/off
 * indicator images, restoring saved states at start, the three link buttons and the restart and
 * highscores scene changes. SettingsScene builds a Settings object with its four indicator
 * objects; most tests then run one zero step so start-up code reads the saved preferences before
 * any call.
 */
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class SoundTests : EngineTest
{
    static Settings SettingsScene()
    {
        var settings = Add<Settings>("Settings");
        settings.soundOnImg = new GameObject("Sound On");
        settings.soundOffImg = new GameObject("Sound Off");
        settings.soundEffectsOnImg = new GameObject("Effects On");
        settings.soundEffectsOffImg = new GameObject("Effects Off");
        return settings;
    }

    [Fact]
    public void SoundOffMutesTheMusicAndOnUnmutesIt()
    {
        var music = Music();
        var settings = SettingsScene();
        Host.Step(0);
        Assert.True(music.music.isPlaying);
        Assert.False(music.music.mute);

        settings.SetSound(0);
        Assert.True(music.music.mute);
        Assert.True(settings.soundOffImg.activeSelf);
        Assert.False(settings.soundOnImg.activeSelf);

        settings.SetSound(1);
        Assert.False(music.music.mute);
        Assert.True(settings.soundOnImg.activeSelf);
    }

    [Fact]
    public void EffectsOffSilencesButtonAndWheelTick()
    {
        var music = Music();
        var settings = SettingsScene();
        Host.Step(0);
        // Effects are turned off before playing, so neither the button nor the wheel tick sound
        // may start.
        settings.SetSoundEffects(0);
        music.playSoundButton();
        music.playSoundWheelTick();
        Assert.False(music.buttonSound.isPlaying);
        Assert.False(music.wheelTickSound.isPlaying);
        Assert.True(settings.soundEffectsOffImg.activeSelf);
    }

    [Fact]
    public void StartShowsTheSavedStatesWhereOnlyOneIsOn()
    {
        // A stored 2 for "soundOn" must count as off while 1 for the effects key counts as on; the
        // two keys differ in capitalisation and must be used exactly.
        PlayerPrefs.SetInt("soundOn", 2);
        PlayerPrefs.SetInt("SoundEffectsOn", 1);
        var music = Music();
        var settings = SettingsScene();
        Host.Step(0);
        Assert.True(music.music.mute);
        Assert.True(settings.soundOffImg.activeSelf);
        Assert.False(settings.soundOnImg.activeSelf);
        Assert.True(settings.soundEffectsOnImg.activeSelf);
        Assert.False(settings.soundEffectsOffImg.activeSelf);
    }

    [Fact]
    public void PrivacyLegalAndContactOpenTheirAddresses()
    {
        var settings = SettingsScene();
        var printed = new StringWriter();
        // Console output is captured because each link call is expected to print one OpenURL line;
        // standard output is restored before asserting so a failed assertion does not leave it
        // redirected.
        System.Console.SetOut(printed);
        settings.GoToPrivacyURL();
        settings.GoToLegalURL();
        settings.GoToContactURL();
        System.Console.SetOut(new StreamWriter(System.Console.OpenStandardOutput()) { AutoFlush = true });
        Assert.Equal(new[] { "OpenURL https://studio.example/privacy", "OpenURL https://studio.example/legal",
            "OpenURL https://studio.example/contact" }, printed.ToString().Split('\n', System.StringSplitOptions.RemoveEmptyEntries));
    }

    [Fact]
    public void RestartAndHighscoresLoadTheirScenesWithTheButtonSound()
    {
        var music = Music();
        var restart = Add<restartScript>("Restart");
        Host.Step(0);
        restart.restart();
        Assert.True(music.buttonSound.isPlaying);
        Assert.Equal("play", SceneManager.GetActiveScene().name);
        // A step runs between the two scene changes, and a fresh music object is created before
        // the second one.
        Host.Step(0);
        music = Music();
        Add<restartScript>("Highscores").highscores();
        Assert.True(music.buttonSound.isPlaying);
        Assert.Equal("menu", SceneManager.GetActiveScene().name);
    }
}
