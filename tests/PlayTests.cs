/*
 * Checks the play scene's scripts wired as the scene holds them: the skin picked from currentChar,
 * the intro ending with the player spawned, the timer that saves scores and loads gameOver, the
 * river pieces that leap ahead, and the pause panel with its level buttons. Each test builds only
 * the objects it needs, sets their public fields and steps Host frames. It then asserts on
 * positions, prefs, the active scene and the game state. Skins fills every public GameObject field
 * of playerSkinScript except mainCam and activeObject by reflection.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class PlayTests : EngineTest
{
    /// <summary>Gives the skin script its ten skins, each with a renderer.</summary>
    static GameObject[] Skins(playerSkinScript skins) => typeof(playerSkinScript).GetFields()
        .Where(f => f.FieldType == typeof(GameObject) && f.Name != "mainCam" && f.Name != "activeObject")
        .Select(f => { var skin = Add<MeshRenderer>(f.Name).gameObject; f.SetValue(skins, skin); return skin; }).ToArray();

    [Fact]
    public void SkinShowsTheSavedCharacterTintedOnlyWhenPlain()
    {
        PlayerPrefs.SetInt("currentChar", 2);
        var skins = Add<playerSkinScript>("Character");
        skins.mainCam = new GameObject("Camera");
        var all = Skins(skins);
        // Step(0) runs Start without moving time. The asserts expect currentChar 2 to pick
        // octahedron and 7 to pick goldoctahedron, five skins further on. 10 is past the ten skins
        // and shows none.
        Host.Step(0);
        Assert.Equal(new[] { skins.octahedron }, all.Where(o => o.activeSelf));
        Assert.Same(skins.octahedron, skins.activeObject);
        Assert.Equal(characterService.cubeColor[2], skins.octahedron.GetComponent<Renderer>().material.color);

        PlayerPrefs.SetInt("currentChar", 7);
        skins.ChangeNow();
        Assert.Same(skins.goldoctahedron, skins.activeObject);
        // Color has no Equals of its own, so this compares all four fields with 0. In other words,
        // a gold skin is left untinted.
        Assert.Equal(default, skins.goldoctahedron.GetComponent<Renderer>().material.color);

        PlayerPrefs.SetInt("currentChar", 10);
        skins.ChangeNow();
        Assert.DoesNotContain(all, o => o.activeSelf);
    }

    static (StartMoveScript, mainScript) Intro()
    {
        var main = Add<mainScript>("Main Camera");
        main.player = new GameObject("Player");
        var move = Add<StartMoveScript>("Character");
        move.MainCamera = main.gameObject;
        move.startMarker = new GameObject("Start").transform;
        move.endMarker = new GameObject("End").transform;
        var skins = move.gameObject.AddComponent<playerSkinScript>();
        skins.mainCam = main.gameObject;
        Skins(skins);
        return (move, main);
    }

    [Fact]
    public void IntroStartsByAspectAndEndsWithThePlayerSpawned()
    {
        // A 900×2000 screen (aspect 0.45) expects the character at (-0.65, 11.6, -14.7) after one
        // frame. A 1200×1600 screen (aspect 0.75) expects the start marker at (-0.7, 10.4, -13.5).
        Screen.SetResolution(900, 2000, true);
        var (move, main) = Intro();
        Host.Step(1f / 30);
        Assert.Equal(new Vector3(-0.65f, 11.6f, -14.7f), move.transform.position);
        Assert.True(move.GetComponent<playerSkinScript>().colorCube.activeSelf);

        Host.Reset();
        // SetResolution has to follow Reset, which puts the screen back to 1080×1920.
        Screen.SetResolution(1200, 1600, true);
        (move, main) = Intro();
        Host.Step(1f / 30);
        Assert.Equal(new Vector3(-0.7f, 10.4f, -13.5f), move.startMarker.position);

        move.moveChar();
        // 0.5 s is 15 frames of 1/30 s.
        Host.Run(0.5f);
        Assert.NotNull(GameObject.Find("Player(Clone)"));
        Assert.Null(GameObject.Find("Character"));
        Assert.Equal(mainScript.GameState.Playing, main.gameState);
    }

    [Fact]
    public void TimerEmptiesThenSavesTheScoreAndLoadsGameOver()
    {
        PlayerPrefs.SetInt("highScore", 5);
        var main = Add<mainScript>("Main Camera");
        main.score = 7;
        var timer = Add<Image>("Timer Bar");
        timer.gameObject.AddComponent<TimerScript>().mainCameraObject = main.gameObject;

        Host.Run(1, 0.25f);
        // Half the bar is gone after 1 s, so it empties in 2 s. The next 1.25 s goes past that and
        // ends the run.
        Assert.Equal(0.5f, timer.fillAmount);
        Host.Run(1.25f, 0.25f);
        Assert.Equal(7, PlayerPrefs.GetInt("lastScore"));
        Assert.Equal(7, PlayerPrefs.GetInt("highScore"));
        Assert.Equal("gameOver", SceneManager.GetActiveScene().name);
        // LoadScene doomed every object, so the camera is gone once the frame ends.
        Assert.Null(GameObject.Find("Main Camera"));

        main.score = 3;
        // The C# object still works after its GameObject left. 3 does not beat 7, so only
        // lastScore changes.
        main.goToGameOverReview();
        Assert.Equal(3, PlayerPrefs.GetInt("lastScore"));
        Assert.Equal(7, PlayerPrefs.GetInt("highScore"));
    }

    [Fact]
    public void RiverPiecePassedByMoreThanThirtyLeapsAheadEveryEightSeconds()
    {
        new GameObject("Player(Clone)").transform.position = new Vector3(0, 0, 40);
        var passed = Add<moveRiverEnviroment>("River 1");
        var ahead = Add<moveRiverEnviroment>("River 2");
        ahead.transform.position = new Vector3(0, 0, 20);

        // Start runs in this first frame after Time.time has become 1, so anything it schedules
        // counts from 1. At 8.5 s the piece the player is 40 past has not moved, and at 9 s it
        // stands at 150. The piece only 20 behind stays.
        Host.Step(1);
        Host.Run(7.5f, 0.5f);
        Assert.Equal(0, passed.transform.position.z);
        Host.Step(0.5f);
        Assert.Equal(150, passed.transform.position.z);
        Assert.Equal(20, ahead.transform.position.z);
    }

    [Fact]
    public void PauseShowsTheLevelsUpToTheSavedOneAndEscapeUnpauses()
    {
        PlayerPrefs.SetInt("levelReached", 3);
        var main = Add<mainScript>("Main Camera");
        var toggle = main.gameObject.AddComponent<toggleLevels>();
        var anim = Add<Animator>("Panel Levels");
        toggle.panelLevels = anim.gameObject;
        var grid = Add<levelsGrid>("Levels Grid");
        toggle.levelsGrid = grid.gameObject;
        grid.levelButtons = new[] { Add<Button>("1"), Add<Button>("2"), Add<Button>("3"), Add<Button>("4"), Add<Button>("5") };
        Host.Step(1f / 30);
        Assert.False(anim.enabled);

        toggle.PauseGame();
        // With timeScale 0, the next frame's deltaTime is 0, so nothing timed advances.
        // levelReached 3 enables the first three of the five buttons.
        Assert.Equal(0, Time.timeScale);
        Assert.True(anim.enabled);
        Assert.Equal("levelsMenuToggle", anim.stateName);
        Assert.Equal(new[] { true, true, true, false, false }, System.Array.ConvertAll(grid.levelButtons, b => b.enabled));
        Assert.Equal(mainScript.GameState.Overlay, main.gameState);

        Host.Step(1f / 30);
        Assert.Equal(0, Time.timeScale);
        // The released key counts for one frame only, because Step clears it after Update has read
        // it.
        Host.ReleaseKey(KeyCode.Escape);
        Host.Step(1f / 30);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("levelsMenuToggleOut", anim.stateName);
        Assert.Equal(mainScript.GameState.Playing, main.gameState);
    }
}
