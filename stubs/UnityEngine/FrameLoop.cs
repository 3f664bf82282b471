// The stand-in's own frame loop, not Unity API: the host builds a scene, feeds input and runs frames
// as Unity's player loop does, and reads back what each frame drew and did.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public static class FrameLoop {
		public const float STEP = 0.02f;
		
		/// <summary>The last frame's draws; done gathers sounds and loaded levels until the host clears it.</summary>
		public static List<string> drawn = new List<string>();
		public static List<string> done = new List<string>();
		
		/// <summary>Input for the next frame only.</summary>
		public static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static bool clicked;
		public static float clickX, clickY;
		
		internal static bool levelLoaded;
		static int frame;
		static List<Routine> routines = new List<Routine>();
		
		class Routine {
			public IEnumerator body;
			public float wake;
			public int frame;
		}
		
		/// <summary>Empties the scene, as loading a level does.</summary>
		public static void NewScene(){
			GameObject.scene.Clear();
			routines.Clear();
			levelLoaded = false;
		}
		
		internal static void StartCoroutine(IEnumerator body){
			Routine routine = new Routine { body = body };
			routines.Add(routine);
			Step(routine);
		}
		
		static void Step(Routine routine){
			if (!routine.body.MoveNext()){
				routines.Remove(routine);
				return;
			}
			WaitForSeconds wait = routine.body.Current as WaitForSeconds;
			routine.wake = Time.time + (wait == null ? 0f : wait.seconds);
			routine.frame = frame;
		}
		
		/// <summary>Start for new behaviours, Update, the coroutines that are due, then OnGUI.</summary>
		public static void Frame(){
			frame++;
			Time.deltaTime = STEP*Time.timeScale;
			Time.time += Time.deltaTime;
			drawn.Clear();
			List<MonoBehaviour> behaviours = GameObject.All<MonoBehaviour>();
			foreach (MonoBehaviour behaviour in behaviours){
				if (!behaviour.started){
					behaviour.started = true;
					behaviour.Call("Start");
				}
			}
			foreach (MonoBehaviour behaviour in behaviours) behaviour.Call("Update");
			foreach (Routine routine in routines.ToArray()){
				if (routine.frame < frame && Time.time >= routine.wake) Step(routine);
			}
			foreach (MonoBehaviour behaviour in behaviours){
				GUI.color = Color.white;
				behaviour.Call("OnGUI");
			}
			keys.Clear();
			clicked = false;
			if (levelLoaded) NewScene();
		}
	}
}
