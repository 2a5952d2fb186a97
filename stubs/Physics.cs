// Stand-in for Unity's camera, mouse input and 2D physics: a screen point is an offset from the camera
using System;

namespace UnityEngine {
	public class Camera : Component {
		public static Camera main { get { Camera[] all = FindObjectsOfType<Camera>(); return all.Length > 0 ? all[0] : null; } }
		public Vector3 ScreenToWorldPoint(Vector3 point){ return transform.position + point; }
		public Vector3 WorldToScreenPoint(Vector3 point){ return point - transform.position; }
	}

	public static class Input {
		internal static bool buttonDown;
		public static Vector3 mousePosition { get; internal set; }
		public static bool GetMouseButtonDown(int button){ return button == 0 && buttonDown; }
	}

	public class Collider2D : Component { }							// Une boite de 1 x 1 autour de l'objet

	public struct RaycastHit2D {
		public Collider2D collider;
	}

	public static class Physics2D {
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction){
			RaycastHit2D hit = new RaycastHit2D();
			foreach(Collider2D c in Object.FindObjectsOfType<Collider2D>()){
				Vector3 p = c.transform.position;
				if(Math.Abs(origin.x - p.x) <= 0.5f && Math.Abs(origin.y - p.y) <= 0.5f) hit.collider = c;
			}
			return hit;
		}
	}
}
