using UnityEngine;
using UnityEngine.SceneManagement;

public class MainScriptLevels : MonoBehaviour {
	public MainScriptLevels () {}
	void Start () {
	}
	void Update () {
	}
}
