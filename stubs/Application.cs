// Stand-in for Unity's player: scenes registered by the example, the frame loop (Start then Update), level loading and quit
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public static class Application {
		public static void LoadLevel(int index){							// On detruit la scene et on reconstruit la scene index
			foreach(GameObject g in GameObject.scene.ToArray()){
				if(g.transform.parent == null) Object.Destroy(g);
			}
			Engine.scenes[index]();
		}

		public static void Quit(){ Engine.quit = true; }
	}

	public static class Engine {
		public static List<Action> scenes = new List<Action>();			// Constructeurs des scenes, l'index de LoadLevel
		public static bool quit;

		public static void Frame(){										// Une frame : Start des nouveaux scripts puis Update
			MonoBehaviour[] scripts = Object.FindObjectsOfType<MonoBehaviour>();
			foreach(MonoBehaviour s in scripts){
				if(!s.started){
					s.started = true;
					Call(s, "Start");
				}
			}
			foreach(MonoBehaviour s in scripts) Call(s, "Update");
		}

		public static void Click(Vector3 screenPoint){					// Bouton 0 enfonce pendant une frame
			Input.mousePosition = screenPoint;
			Input.buttonDown = true;
			Frame();
			Input.buttonDown = false;
		}

		static void Call(MonoBehaviour s, string method){
			MethodInfo m = s.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if(m != null) m.Invoke(s, null);
		}
	}
}
