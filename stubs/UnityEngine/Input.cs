// Stand-in for Unity's input, time and yield instructions, fed and advanced by FrameLoop.
using System;

namespace UnityEngine {
	public static class Input {
		public static bool GetKeyDown(KeyCode key){
			return FrameLoop.keys.Contains(key);
		}
		
		public static bool GetMouseButtonDown(int button){
			return button == 0 && FrameLoop.clicked;
		}
	}
	
	/// <summary>
	/// Three keys only, unlike Unity's KeyCode, which lists every key.
	/// </summary>
	public enum KeyCode { Space, KeypadEnter, Escape }
	
	public static class Time {
		public static float deltaTime;
		public static float timeScale = 1f;
		internal static float time;
	}
	
	public static class Mathf {
		public static float Lerp(float from, float to, float t){
			return from + (to - from)*Math.Clamp(t, 0f, 1f);
		}
	}
	
	public class WaitForSeconds {
		internal float seconds;
		
		public WaitForSeconds(float seconds){
			this.seconds = seconds;
		}
	}
}
