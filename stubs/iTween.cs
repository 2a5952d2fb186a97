// Stand-in for the iTween plug-in: MoveTo puts the object at "position" on the next frame, no easing
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	Vector3 target;

	public static Hashtable Hash(params object[] args){
		Hashtable hash = new Hashtable();
		for(int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args){	// Le script ajoute demarre a la frame suivante
		// Ignores time and easing, which iTween honours.
		target.AddComponent<iTween>().target = (Vector3)args["position"];
	}

	void Update(){
		transform.position = target;
		gameObject.components.Remove(this);							// Le deplacement est fini
	}
}
