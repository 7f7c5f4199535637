/*
 * Shows the player skin stored under the PlayerPrefs key currentChar. Of ten skin objects, only
 * the one matching the stored index is made active, and activeObject is set to it. For indices 0
 * to 4, the skin's material color is taken from characterService.cubeColor at the same index;
 * skins 5 to 9 keep their own material. ChangeNow runs in Start only when the main camera has no
 * mainScript component; otherwise it runs only when called from elsewhere.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class playerSkinScript : MonoBehaviour {

	public GameObject mainCam;
	public GameObject activeObject;
	private MeshRenderer classicCube;
	float playerSpeed;
	public Renderer rend;
	
	public GameObject colorCube;
	public GameObject tetrahedron;
	public GameObject octahedron;
	public GameObject dodecahedron;
	public GameObject icosahedron;
	public GameObject goldCube;
	public GameObject goldtetrahedron;
	public GameObject goldoctahedron;
	public GameObject golddodecahedron;
	public GameObject goldicosahedron;
		
	public int currentChar;
	
	
	void Start ()
	{
		if(mainCam.GetComponent<mainScript>() == null) {
			ChangeNow();
		}
	}
	
	/// <summary>
	/// Empty, so calling it does nothing.
	/// </summary>
	public void TurnCharacterAround()
	{
	}
	
	public void ChangeNow()
	{
		// The default of 0 selects colorCube when nothing is saved. An index outside 0 to 9
		// deactivates all ten skins and leaves activeObject and rend unchanged.
		int cChar = PlayerPrefs.GetInt("currentChar", 0);
		
		colorCube.SetActive(cChar == 0);
		tetrahedron.SetActive(cChar == 1);
		octahedron.SetActive(cChar == 2);
		dodecahedron.SetActive(cChar == 3);
		icosahedron.SetActive(cChar == 4);
		goldCube.SetActive(cChar == 5);
		goldtetrahedron.SetActive(cChar == 6);
		goldoctahedron.SetActive(cChar == 7);
		golddodecahedron.SetActive(cChar == 8);
		goldicosahedron.SetActive(cChar == 9);
		
		if(cChar == 0) {
			activeObject = colorCube;
			// Reading rend.material gives this renderer its own material instance, so the color
			// change affects only this object.
			rend = activeObject.GetComponent<Renderer>();
			// cubeColor needs an entry at the same index, for example index 3 for the
			// dodecahedron.
			rend.material.color = characterService.cubeColor[cChar];
		}
		if(cChar == 1) {
			activeObject = tetrahedron;
			rend = activeObject.GetComponent<Renderer>();
			rend.material.color = characterService.cubeColor[cChar];
		}
		if(cChar == 2) {
			activeObject = octahedron;
			rend = activeObject.GetComponent<Renderer>();
			rend.material.color = characterService.cubeColor[cChar];
		}
		if(cChar == 3) {
			activeObject = dodecahedron;
			rend = activeObject.GetComponent<Renderer>();
			rend.material.color = characterService.cubeColor[cChar];
		}
		if(cChar == 4) {
			activeObject = icosahedron;
			rend = activeObject.GetComponent<Renderer>();
			rend.material.color = characterService.cubeColor[cChar];
		}
		
		// Gold skins only set activeObject, so rend keeps whatever renderer it referenced before.
		if(cChar == 5) {
			activeObject = goldCube;
		}
		if(cChar == 6) {
			activeObject = goldtetrahedron;
		}
		if(cChar == 7) {
			activeObject = goldoctahedron;
		}
		if(cChar == 8) {
			activeObject = golddodecahedron;
		}
		if(cChar == 9) {
			activeObject = goldicosahedron;
		}
	}
	
	
}
