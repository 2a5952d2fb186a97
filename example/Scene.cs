// Scene 0 of the game, built in code as Unity would load it; art and sound are blank named placeholders
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Build creates scene 0 as LoadLevel expects it: a camera, an audio source, one Game object
/// carrying GameplayManager and CameraMove, clickable world objects placed along x, and a canvas
/// whose buttons call GameplayManager methods. Every reference the scripts need is set on their
/// fields here, before any frame runs Start. The items table is parsed into gm.allObj, and each
/// recipe also becomes a hidden line in the book. Obj, World, Label, Btn and Result each create a
/// named object, parent it and add its one component.
/// </summary>
public static class Scene {
	/// <summary>
	/// Each entry is "name,price" optionally followed by two ingredient names. A recipe may use
	/// brewed items, as "Potion de vie,150,Potion de soin,Graine" does.
	/// </summary>
	static readonly string[] items = {								// nom, prix, recette ; l'index est celui d'allObj
		"Potion de soin,60,Eau,Graine", "Elixir de feu,80,Feu,Pierre", "Potion de force,110,Poil de loup,Fer",
		"Philtre de sang,120,Croc de vampire,Eau", "Potion de pierre,70,Pierre,Eau", "Huile de fer,130,Fer,Feu",
		"Potion de vie,150,Potion de soin,Graine", "Potion de lune,140,Poil de loup,Croc de vampire",
		"Elixir de nuit,220,Philtre de sang,Croc de vampire", "Potion de rage,180,Potion de force,Feu",
		"Potion d'armure,200,Huile de fer,Pierre", "Potion de loup,190,Potion de lune,Poil de loup",
		"Graine,10", "Elixir de vie,300,Potion de vie,Elixir de feu", "Eau,10",
		"Pierre philosophale,500,Potion d'armure,Elixir de vie", "Pierre,20", "Feu,30", "Poil de loup,50",
		"Croc de vampire,80", "Fer,100", "Cendre,5" };
	static readonly string[] ingredients = { "Feu", "Eau", "Pierre", "Graine", "Poil de loup", "Croc de vampire", "Fer" };

	public static void Build(){
		GameObject cam = Obj("Main Camera", null, 0, 0);
		cam.AddComponent<Camera>();
		GameObject audioObj = Obj("Audio", null, 0, 0);
		audioObj.AddComponent<AudioSource>();

		GameObject game = Obj("Game", null, 0, 0);					// Les deux scripts sur le meme objet
		GameplayManager gm = game.AddComponent<GameplayManager>();
		CameraMove move = game.AddComponent<CameraMove>();
		move.cameraObj = cam;
		// The three values are the centres of the three groups of world objects below. Index 1 is
		// x = 0, where the camera object starts.
		move.cameraPos = new float[] { -20, 0, 20 };				// ingredients, chaudron, boutique
		move.valueCamPos = 1;
		move.MoveCam = new AudioClip { name = "move" };
		move.audioObj = audioObj;
		gm.audioObj = audioObj;
		gm.bruitage = new AudioClip[5];
		string[] sounds = { "brew", "ash", "coins", "cauldron", "slot" };
		// A clip's index in bruitage is its place in sounds, for example 2 for "coins". The
		// AudioSource stub prints that name.
		for(int i = 0; i < 5; i++) gm.bruitage[i] = new AudioClip { name = sounds[i] };

		World("Chaudron", 0);											// Vue du chaudron
		World("Livre", 3);
		World("Swap_To_Ingerdient_A", -6);
		// Ingredient i sits at x = -26 + 2i, so Feu is at -26 and Fer at -14. From x = -20 they
		// all lie within 10, where Program counts them as in view.
		for(int i = 0; i < ingredients.Length; i++) World(ingredients[i], -26 + i * 2);	// Vue des ingredients
		World("Swap_To_Alchemy_I", -13);
		// Seen from x = 0, the button at 6 is in view, and from x = 20 the button at 14 sits at
		// -6.
		move.btnMove = new GameObject[] { World("Swap_To_Shop_A", 6), World("Swap_To_Alchemy_S", 14) };	// Vue de la boutique
		World("Comptoir", 20);
		// Etagere and Client get no collider, so they can't be clicked and aren't listed in view.
		gm.swapObj.Add(Obj("Etagere", null, 23, 0));
		gm.swapObj.Add(Obj("Client", null, 25, 0));

		GameObject ui = Obj("Canvas", null, 0, 0);
		gm.GoldTxt = Label("Gold", ui, "");
		gm.btnOpenMenu = Btn("Menu", ui, gm.BtnOpenMenu);
		gm.panelStarter = Obj("Starter", ui, 0, 0);
		Label("Text", gm.panelStarter, "Bienvenue dans l'atelier : achetez, brassez, vendez");
		Btn("Start", gm.panelStarter, gm.closePanelStarter);

		gm.emptySprite = new Sprite { name = "empty" };
		gm.panelIngredient = Obj("Ingredients", ui, 0, 0);
		for(int i = 0; i < 2; i++){
			// A for loop shares one i across iterations, so capturing i would give both lambdas 2.
			// The copy n keeps 0 and 1.
			int n = i;
			GameObject slot = Btn("Slot " + (i + 1), gm.panelIngredient, () => gm.clickSlot(n));
			// Every slot starts showing emptySprite, whose name is "empty". Program.Sprite reads
			// this Image child.
			Obj("Image", slot, 0, 0).AddComponent<Image>().sprite = gm.emptySprite;
			gm.slotObj.Add(slot);
		}
		Btn("Cook", gm.panelIngredient, gm.CookingBtn);

		gm.panelInventory = Obj("Inventory", ui, 0, 0);
		gm.txtTitlePanelInventory = Label("Title", gm.panelInventory, "Inventory");
		gm.btnInvClose = Btn("Close", gm.panelInventory, gm.InvBtnOpenClose);
		gm.offsetBtnInv = 30;
		GameObject prefabs = Obj("Prefabs", null, 0, 0);				// Hors de la scene visible, comme un prefab
		// Because Prefabs is inactive, Find and FindObjectsOfType skip it and its children, so the
		// Item template with its Text, Image and Button never shows on screen.
		prefabs.SetActive(false);
		gm.btnInvDefault = Result("Item", prefabs);
		gm.btnInvDefault.AddComponent<Button>();

		gm.panelWinObj = Obj("Win panel", ui, 0, 0);
		gm.panelWin = Result("Win", gm.panelWinObj);
		Btn("OK", gm.panelWinObj, gm.closePanelWin);
		gm.panelLoseObj = Obj("Lose panel", ui, 0, 0);
		gm.panelLose = Result("Lose", gm.panelLoseObj);
		// Both OK buttons call closePanelWin.
		Btn("OK", gm.panelLoseObj, gm.closePanelWin);

		gm.panelMenu = Obj("Menu panel", ui, 0, 0);
		Btn("Reload", gm.panelMenu, gm.btnReload);
		Btn("Quit", gm.panelMenu, gm.btnQuit);
		gm.panelGameover = Obj("Game over", ui, 0, 0);
		Label("Text", gm.panelGameover, "Game Over");

		gm.panelBook = Obj("Book", ui, 0, 0);							// Le grimoire : 5 recettes par page
		Btn("Close book", gm.panelBook, gm.closeBook);
		gm.arrowBook = new GameObject[] { Btn("<", gm.panelBook, gm.prevBtn), Btn(">", gm.panelBook, gm.nextBtn) };
		// An inactive "<" is skipped by FindObjectsOfType, so "press <" answers "no button" until
		// something activates it.
		gm.arrowBook[0].SetActive(false);
		// The table holds 14 recipes, so the three pages get 5, 5 and 4 of them.
		gm.pageOfBook = new GameObject[3];
		for(int p = 0; p < 3; p++){
			gm.pageOfBook[p] = Obj("Page " + (p + 1), gm.panelBook, 0, 0);
			Label("Page", gm.pageOfBook[p], (p + 1) + "/3");
		}

		int brews = 0;
		foreach(string line in items){									// Les donnees comme le serialiseur les laisse
			string[] f = line.Split(',');
			// int.Parse throws on a price that isn't an integer.
			Item item = new Item { name = f[0], priceOfTheObj = int.Parse(f[1]), spriteObj = new Sprite { name = f[0] } };
			if(f.Length > 2){
				item.ingNeedForCreate.AddRange(new string[] { f[2], f[3] });
				// brews++ / 5 picks the page, so Potion de vie, the 7th recipe, gives 6 / 5 = 1,
				// the second page. The label reads "Potion de soin + Graine".
				GameObject recipe = Label(f[0], gm.pageOfBook[brews++ / 5], f[2] + " + " + f[3]);
				recipe.SetActive(false);
				item.activeOnBook = new GameObject[] { recipe };
			}else{
				item.ingNeedForCreate.AddRange(new string[] { "-", "-" });	// Aucune recette : ne correspond a aucun objet
				item.activeOnBook = new GameObject[0];
			}
			gm.allObj.Add(item);
		}
		gm.empty = new Item { name = "" };
		// Both slots refer to the same empty item, whose name is "".
		gm.slot = new List<Item> { gm.empty, gm.empty };
		gm.slotBool = new List<bool> { false, false };
		gm.numberGold = 200;
	}

	static GameObject Obj(string name, GameObject parent, float x, float y){
		GameObject g = new GameObject(name);
		// With a parent, x and y are local to that parent. Without one, they are world positions.
		if(parent != null) g.transform.parent = parent.transform;
		g.transform.localPosition = new Vector3(x, y, 0);
		return g;
	}

	static GameObject World(string name, float x){					// Objet cliquable du monde
		GameObject g = Obj(name, null, x, 0);
		// The collider is what Physics2D.Raycast hits and what Program lists in view.
		g.AddComponent<Collider2D>();
		return g;
	}

	static GameObject Label(string name, GameObject parent, string text){
		GameObject g = Obj(name, parent, 0, 0);
		g.AddComponent<Text>().text = text;
		return g;
	}

	static GameObject Btn(string name, GameObject parent, UnityAction call){
		GameObject g = Obj(name, parent, 0, 0);
		g.AddComponent<Button>().onClick.AddListener(call);
		return g;
	}

	static GameObject Result(string name, GameObject parent){		// Avec les enfants "Text" et "Image"
		GameObject g = Obj(name, parent, 0, 0);
		Label("Text", g, "");
		Obj("Image", g, 0, 0).AddComponent<Image>();
		return g;
	}
}
