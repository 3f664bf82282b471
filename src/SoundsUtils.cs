using UnityEngine;

public static class SoundsUtils {
	
	/// <summary>
	/// Plays the AudioSource of the scene's GameObject with that name.
	/// </summary>
	public static void Play(string soundName){
		(GameObject.Find(soundName).GetComponent(typeof(AudioSource)) as AudioSource).Play();
	}
}
