/*
 * Empty behaviour: its Start and Update methods do nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainScriptLevels : MonoBehaviour {
	void Start () {
	}
	void Update () {
	}
}
