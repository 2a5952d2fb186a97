// Plays Unity's part: loads scene 0, runs the frames and turns typed commands into clicks, then shows what a player sees
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Main prints the opening screen, then reads one command per line until input ends or Engine.quit
/// is set. New registers Scene.Build as scene 0, loads it and runs a first frame so the scripts get
/// Start. Do turns "click NAME" into a mouse press at the object's screen point, and "press LABEL"
/// into invoking the first interactable button with that label, and follows each with an extra
/// frame. Screen lists the colliders in view, the free texts, the buttons and, while the ingredient
/// panel is active, the sprites of both slots.
/// </summary>
public static class Program {
	public static void Main(){
		Console.Write(New());
		string line;
		while(!Engine.quit && (line = Console.ReadLine()) != null){
			string screen = Do(line.Trim());
			// A command that quit the game, such as the Quit button, prints no screen.
			if(!Engine.quit) Console.Write(screen);
		}
	}

	public static string New(){										// Nouvelle partie : la scene 0 et sa premiere frame
		// The check keeps a second New from adding Build again, so index 0 stays the same builder.
		if(Engine.scenes.Count == 0) Engine.scenes.Add(Scene.Build);
		Engine.quit = false;
		Application.LoadLevel(0);
		Engine.Frame();
		return Screen();
	}

	public static string Do(string line){
		string said = "";
		if(line.StartsWith("click ")){								// Clic de la souris sur un objet du monde
			GameObject target = GameObject.Find(line.Substring(6));
			// Objects without a collider, inactive objects and objects more than 10 from the
			// camera on x are all refused the same way.
			if(target == null || target.GetComponent<Collider2D>() == null || !InView(target)){
				said = line.Substring(6) + " is not in view\n";
			}else{
				// The screen point is the offset from the camera, and Engine.Click holds it in
				// Input.mousePosition with button 0 down for one frame.
				Engine.Click(Camera.main.WorldToScreenPoint(target.transform.position));
				Engine.Frame();											// Une frame de plus pour finir un deplacement
			}
		}else if(line.StartsWith("press ")){							// Clic sur un bouton affiche
			Button button = null;
			foreach(Button b in UnityEngine.Object.FindObjectsOfType<Button>()){
				// The null check keeps the first match in scene order, and disabled buttons never
				// match.
				if(button == null && b.interactable && Label(b) == line.Substring(6)) button = b;
			}
			if(button == null){
				said = "no button " + line.Substring(6) + "\n";
			}else{
				button.onClick.Invoke();
				Engine.Frame();
			}
		}else if(line != ""){
			said = "commands: click NAME, press LABEL\n";
		}
		return said + Screen();
	}

	static bool InView(GameObject g){
		// With the camera at x = -20, Feu at -26 gives -6 and is in view, while
		// Swap_To_Ingerdient_A at -6 gives 14 and is not.
		return Math.Abs(Camera.main.WorldToScreenPoint(g.transform.position).x) <= 10;
	}

	static string Label(Button b){
		Transform text = b.transform.Find("Text");
		// Buttons made by Scene.Btn have no Text child, so their object name is the label. Copies
		// of the Item template do carry one.
		return text != null ? text.GetComponent<Text>().text : b.gameObject.name;
	}

	static string Screen(){											// Ce que voit le joueur
		List<string> view = new List<string>(), texts = new List<string>(), buttons = new List<string>();
		foreach(Collider2D c in UnityEngine.Object.FindObjectsOfType<Collider2D>()){
			if(InView(c.gameObject)) view.Add(c.gameObject.name);
		}
		foreach(Text t in UnityEngine.Object.FindObjectsOfType<Text>()){
			GameObject parent = t.transform.parent.gameObject;
			// Texts inside buttons are left out here because the button list shows them. A text
			// object named "Text" is shown under its parent's name.
			if(parent.GetComponent<Button>() == null) texts.Add((t.gameObject.name == "Text" ? parent.name : t.gameObject.name) + ": " + t.text);
		}
		foreach(Button b in UnityEngine.Object.FindObjectsOfType<Button>()){
			buttons.Add("[" + Label(b) + (b.interactable ? "]" : " (off)]"));
		}
		string screen = "view: " + string.Join(", ", view) + "\ntexts: " + string.Join(" | ", texts) + "\nbuttons: " + string.Join(" ", buttons) + "\n";
		// The first GameplayManager found is used. Scene.Build creates exactly one.
		GameplayManager gm = UnityEngine.Object.FindObjectsOfType<GameplayManager>()[0];
		if(gm.panelIngredient.activeInHierarchy){
			screen += "slots: " + Sprite(gm.slotObj[0]) + " | " + Sprite(gm.slotObj[1]) + "\n";
		}
		return screen + "\n";
	}

	static string Sprite(GameObject slot){
		return slot.transform.Find("Image").GetComponent<Image>().sprite.name;
	}
}
