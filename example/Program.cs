// The start: does the host's part of the play scene and no more. It builds the scene's objects as
// the scene would hold them, wires their fields, taps to start, steps frames and prints what happens.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// The stub's LoadScene dooms every object present when it is called, so it has to come before the
// scene is built. Called later, it would remove everything at the end of the first Step.
Host.Reset();
SceneManager.LoadScene("play", LoadSceneMode.Single);

var mainCamera = new GameObject("Main Camera");
var main = mainCamera.AddComponent<mainScript>();
// This is the player prefab. StartPlaying instantiates it, and the copy is named "Player(Clone)",
// the name the loop below looks for.
main.player = new GameObject("Player");

var character = new GameObject("Character");
var move = character.AddComponent<StartMoveScript>();
move.MainCamera = mainCamera;
move.startMarker = new GameObject("Start Marker").transform;
move.endMarker = new GameObject("End Marker").transform;
move.endMarker.position = new Vector3(-0.7f, 1f, 0f);
// The player prefab stands where the intro ends.
main.player.transform.position = move.endMarker.position;
var skins = character.AddComponent<playerSkinScript>();
skins.mainCam = mainCamera;
// Each skin gets a MeshRenderer, which is a Renderer in this engine, so GetComponent<Renderer> on
// the shown skin finds the material that carries its tint.
GameObject Skin(string name)
{
    var skin = new GameObject(name);
    skin.AddComponent<MeshRenderer>();
    return skin;
}
skins.colorCube = Skin("Cube");
skins.tetrahedron = Skin("Tetrahedron");
skins.octahedron = Skin("Octahedron");
skins.dodecahedron = Skin("Dodecahedron");
skins.icosahedron = Skin("Icosahedron");
skins.goldCube = Skin("Gold Cube");
skins.goldtetrahedron = Skin("Gold Tetrahedron");
skins.goldoctahedron = Skin("Gold Octahedron");
skins.golddodecahedron = Skin("Gold Dodecahedron");
skins.goldicosahedron = Skin("Gold Icosahedron");

var timerBar = new GameObject("Timer Bar");
timerBar.AddComponent<Image>();
timerBar.AddComponent<TimerScript>().mainCameraObject = mainCamera;

// The first frame runs Awake and then Start on every behaviour built above, in the order they were
// added.
Host.Step(1f / 30);
var shown = skins.activeObject;
var tint = shown.GetComponent<Renderer>().material.color;
Console.WriteLine($"Skin shown: {shown.name}, tinted ({tint.r}, {tint.g}, {tint.b})");
Console.WriteLine($"Intro character at {character.transform.position}; the player taps");
move.moveChar();
while (GameObject.Find("Player(Clone)") == null)
    Host.Step(1f / 30);
Console.WriteLine($"At {Time.time:F2} s \"Player(Clone)\" spawned at {GameObject.Find("Player(Clone)").transform.position}");
// Destroyed objects leave only at the end of a frame, so one more frame is stepped before Find
// looks for the intro character.
Host.Step(1f / 30);
Console.WriteLine($"Intro character gone: {GameObject.Find("Character") == null}");
while (SceneManager.GetActiveScene().name != "gameOver")
    Host.Step(1f / 30);
// goToGameOverReview saved score as lastScore and raised highScore only if score was strictly
// higher. GetInt reads 0 for a key never saved.
Console.WriteLine($"At {Time.time:F2} s the timer ran out: lastScore {PlayerPrefs.GetInt("lastScore")}, highScore {PlayerPrefs.GetInt("highScore")}");
Console.WriteLine($"Active scene: {SceneManager.GetActiveScene().name}");
