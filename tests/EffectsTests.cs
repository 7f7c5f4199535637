/*
 * Checks menuScript, stampEffect, textFadeIn, tutorialPulsating and spinObject by what they leave
 * on transforms, texts and fields. Each test builds the objects directly and steps frames of a
 * chosen length through Host. EngineTest's constructor resets the engine first, so the prefs a
 * test sets are the only saved state. With timeScale 1, each frame's deltaTime equals the length
 * passed to Step or Run, which is where the asserted numbers come from.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EffectsTests : EngineTest
{
    [Fact]
    public void MenuBackdropReversesAtEachBorderAndShowsTheBest()
    {
        PlayerPrefs.SetInt("highScore", 42);
        var menu = Add<menuScript>("Menu");
        menu.playerObject = new GameObject("Player");
        menu.playerObject.transform.position = new Vector3(4.4f, 0, 0);
        menu.yourBest = Add<Text>("Your Best");

        Host.Step(0.1f);
        Assert.Equal("Your Best: 42", menu.yourBest.text);
        Assert.Equal(-3, menu.moveSpeed);

        // At 3 units a second, 3.2 s would carry x about 9.6 down from near 4.4 if it never
        // turned. So x between -5 and -3.5, with moveSpeed back at +3, shows it reversed.
        Host.Run(3.2f, 0.1f);
        Assert.Equal(3, menu.moveSpeed);
        Assert.InRange(menu.playerObject.transform.position.x, -5f, -3.5f);
    }

    [Fact]
    public void StampShrinksFromStartScaleOnlyAfterAScore()
    {
        var stamp = Add<stampEffect>("Stamp");
        // Step(0) runs Start without advancing Time.time. With no lastScore saved, the scale stays
        // 1.
        Host.Step(0);
        Assert.Equal(1, stamp.transform.localScale.x);

        // Reset clears the objects and prefs, so the second stamp sees only lastScore 5.
        Host.Reset();
        PlayerPrefs.SetInt("lastScore", 5);
        stamp = Add<stampEffect>("Stamp");
        Host.Step(0.05f);
        Assert.Equal(3, stamp.transform.localScale.x, 4);
        Host.Run(0.2f, 0.05f);
        Assert.Equal(new Vector3(1, 1, 1), stamp.transform.localScale);
    }

    [Fact]
    public void TextFadesInThenOutFromTheTenthFrame()
    {
        var text = Add<Text>("Tap To Play");
        text.gameObject.AddComponent<textFadeIn>();

        for (int frame = 1; frame <= 9; frame++)
            Host.Step(0.05f);
        // Text.color starts at its default here, with alpha 0, so an alpha of 1 after nine frames
        // was set by textFadeIn.
        Assert.Equal(1, text.color.a);

        Host.Step(0.05f);
        Assert.InRange(text.color.a, 0.9f, 0.99f);
        Host.Run(1, 0.05f);
        Assert.True(text.color.a <= 0);
    }

    [Fact]
    public void TutorialPulsatesBetweenOneAndOnePointTwoWhilePulse()
    {
        var tutorial = Add<tutorialPulsating>("Tutorial");
        Host.Step(0.1f);
        Assert.Equal(1, tutorial.transform.localScale.x);

        tutorial.pulse = true;
        float min = 1, max = 1;
        for (int frame = 0; frame < 90; frame++)
        {
            Host.Step(1f / 30);
            min = System.Math.Min(min, tutorial.transform.localScale.x);
            max = System.Math.Max(max, tutorial.transform.localScale.x);
        }
        Assert.InRange(min, 0.9f, 1f);
        Assert.InRange(max, 1.2f, 1.3f);
    }

    [Fact]
    public void SpinObjectTurnsAboutItsForwardAxis()
    {
        var spin = Add<spinObject>("Wheel");
        spin.transform.position = new Vector3(2, 3, 0);
        Host.Run(1, 0.1f);
        // After 10 degrees in 1 s of 0.1 s frames, Assert.Equal on the position uses Vector3's
        // approximate ==, within 1e-5.
        Assert.Equal(10, spin.transform.eulerAngles.z, 2);
        Assert.Equal(new Vector3(2, 3, 0), spin.transform.position);
    }
}
