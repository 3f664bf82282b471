/*
 * Holds the open menu screen; credits draw only while it is CREDITS.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {
	
	public eMenu MENUSCREEN;
}
