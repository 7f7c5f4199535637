/*
 * Spins the prize wheel once and checks where it stops, what it pays and that a second spin does
 * nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class WheelTests : EngineTest
{
    [Fact]
    public void SpinLandsOnTheSavedAngleAndAddsItsPrize()
    {
        var music = Music();
        var wheel = Add<WheelScript>("Main Camera");
        wheel.coinTextObject = Add<Text>("Coins").gameObject;
        wheel.coinTextObject.AddComponent<DiamondsHandler>();
        var spin = Add<SpinThingyScript>("Wheel");
        spin.mainCamera = wheel.gameObject;
        spin.wheelPointer = new GameObject("Pointer");
        Host.Step(1f / 30);

        spin.startRotation();
        // The saved target is three full turns plus one of eight 45-degree steps, so 1080 to 1395.
        int angle = PlayerPrefs.GetInt("wheelRotation");
        Assert.InRange(angle, 1080, 1080 + 7 * 45);
        Host.Run(20);

        // The wheel turns the opposite way: a target of 1170 leaves 90 after the modulo, so z ends
        // at (720 - 90) % 360 = 270, and the prize index is 90 / 45 = 2.
        Assert.Equal((720 - angle % 360) % 360, spin.transform.eulerAngles.z, 2);
        Assert.Equal(0, spin.wheelPointer.transform.eulerAngles.z);
        Assert.True(music.wheelTickSound.isPlaying);
        int prize = wheel.prizes[angle % 360 / 45];
        Assert.Equal(prize, PlayerPrefs.GetInt("diamonds"));
        Assert.Equal(prize.ToString(), wheel.coinTextObject.GetComponent<Text>().text);
        Assert.False(wheel.canSpin);

        spin.startRotation();
        Host.Run(1);
        Assert.Equal((720 - angle % 360) % 360, spin.transform.eulerAngles.z, 2);
        Assert.Equal(prize, PlayerPrefs.GetInt("diamonds"));
    }
}
