using UnityEngine;

public class characterService : MonoBehaviour {
	// Tints of the five plain skins, indexed by currentChar 0 to 4.
	public static Color[] cubeColor = {
		new Color(0.9f, 0.2f, 0.2f),
		new Color(0.2f, 0.6f, 0.9f),
		new Color(0.3f, 0.8f, 0.3f),
		new Color(0.95f, 0.8f, 0.2f),
		new Color(0.6f, 0.3f, 0.8f)
	};
}
