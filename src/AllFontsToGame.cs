using UnityEngine;

public class AllFontsToGame : MonoBehaviour {
	
	// Set in the scene, from the smallest size up.
	public Font[] arial;
}
