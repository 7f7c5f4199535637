using UnityEngine;

/// <summary>
/// Has no behaviour yet; it only gives a component to attach.
/// </summary>
public class UserStateService : MonoBehaviour {

	// Use this for initialization
	void Start () {	
	}
	
	// Update is called once per frame
	void Update () {
	}
}
