using UnityEngine;
using System.Collections.Generic; // Afin d'utiliser les listes 
using UnityEngine.UI; // Afin d'utiliser le composant image et le composant text

/// <summary>
/// Drives the potion game: inventory buttons, the two cauldron slots, crafting, buying by clicking
/// scene objects, selling, and the book pages.
/// </summary>
public class GameplayManager : MonoBehaviour {					// Variables:

	public GameObject panelIngredient;							// GameObject qui contient les slots d'ingredient pour les potions
	public GameObject panelInventory;							// GameObject de l'inventaire

	public GameObject btnInvDefault;							// GameObject d'un bouton d'item dans l'inventaire (prefabs)

	public List<Item> listObjInInventory = new List<Item>();	// Liste d'objet dans l'inventaire

	public List<Item> allObj = new List<Item>();				// Liste de tous les objets du jeu
	public List<Item> slot = new List<Item>();					// Liste d'items dans les slots d'ingredient

	public List<GameObject> slotObj = new List<GameObject>();	// Liste de GameObject pour les prefabs de slot d'items
	public List<bool> slotBool = new List<bool>();				// Liste de bool du slot d'items

	public Item empty;											// Variable dans lequel on mettra l'item vide
	public float offsetBtnInv;									// Offset entre les boutons de l'inventaire

	public List<GameObject> swapObj = new List<GameObject>();	// Liste d'objet qui doit apparaitre uniquement dans la cam 2

	public bool activeClear;									// Bool de debugage

	public int numberGold;										// Nombre d'or
	public GameObject GoldTxt;									// Gameobject du text contenant la variable en haut a droite de l'ecran
	public GameObject txtTitlePanelInventory;					// Gameobject du text contenant le titre du panel inventaire, si on veut vendre ou ouvrir l'inventaire

	public GameObject panelWinObj;								// Gameobject du panel qui apparait lorsod'un bon assemblage
	public GameObject panelWin;									// panel qui apparait lorsod'un bon assemblage
	public GameObject panelStarter;								// panel qui apparait au debut du jeu
	public GameObject panelLoseObj;								// Gameobject du panel qui apparait lorsod'un mauvais assemblage
	public GameObject panelLose;								// panel qui apparait lorsod'un mauvais assemblage
	
	public bool canCreate;										// Bool qui determine si on peut cree un objet ou non
	public Sprite emptySprite;									// Sprite d'un emplacement vide

	public AudioClip[] bruitage;								// Tableau de sons audioClips
	public GameObject audioObj;									// GameObject qui contient l'audioSource pour jouer les sons

	public GameObject btnInvClose;								// GameObject du bouton pour fermer l'inventaire dans la vue n°2

	public GameObject btnOpenMenu;								// GameObject du bouton qui ouvre le menu

	public GameObject panelMenu;								// panel du menu
	public GameObject panelGameover;							// panel du game over
	public GameObject panelBook;								// panel du livre

	public GameObject[] pageOfBook;								// Tableau avec les pages du livre
	public int pageValue;										// variable pour changer de page dans le livre

	public GameObject[] arrowBook;								// Tableau avec les 2 fleches (prec et next) pour tourner les page du livre

	public List<GameObject> btnInvList = new List<GameObject>();// Liste contenant les boutons des items dans l'inventaire

	/// <summary>
	/// Starts the inventory with two fixed entries of allObj. The highest index used in this class
	/// is 21, so allObj needs at least 22 entries in this order.
	/// </summary>
	void Start () {												// Au Start :

		listObjInInventory.Add(allObj[14]);						// Ajout a inventaire eau
		listObjInInventory.Add(allObj[12]);						// Ajout a inventaire feuilles

		for(int i = 0; i < listObjInInventory.Count; i++){		// Boucle to ingredients:

			GameObject tempObj = Instantiate(btnInvDefault, btnInvDefault.transform.position, Quaternion.identity) as GameObject; // On instantie un boutonn de l'inventaire

			// The copy is needed because older C# compilers share one i across every iteration of
			// a for loop. Without it, every listener would see the final value, which points past
			// the end of the list.
			int j = i;													// On prefere passer le i par un local (sinon c'est vraiment le = i et pas valeur copiee et actualise en temps reel)

			btnInvList.Add(tempObj);									// Ajout a la liste des boutons inv active

			tempObj.transform.parent = panelInventory.transform;		// On met le bouton en enfant du panel et on lui donne sa position
			GameObject textChild = tempObj.transform.Find("Text").gameObject;	// On cherche l'enfant : text
			GameObject imageChild = tempObj.transform.Find("Image").gameObject;	// On cherche l'enfant : image
			textChild.GetComponent<Text>().text = listObjInInventory[i].name;	// On on active le text avec le nom de l'objet
			imageChild.GetComponent<Image>().sprite = listObjInInventory[i].spriteObj;	// On change la source du sprite pour avoir le bon icon
			// Buttons stack downwards. With offsetBtnInv at 40, indices 0, 1 and 2 sit at y 100,
			// 60 and 20.
			tempObj.transform.localPosition = new Vector3(25,100-i*offsetBtnInv,0);	// On defini la position en fonction de l'offset

			// Each button keeps the list index it had when it was created, so buttons and
			// listObjInInventory must stay in the same order. Any removal has to be followed by
			// recalculateBtnInv.
			tempObj.GetComponent<Button>().onClick.AddListener(() => ClickBtnInventory (j, tempObj)); // On defini la clique sur le boutton avec l'identiter
		}

		panelIngredient.SetActive(false);		// On desactive
		panelInventory.SetActive(false);		// les panels a l'ouverture
		panelWinObj.SetActive(false);
		panelLoseObj.SetActive(false);
		panelMenu.SetActive(false);
		panelGameover.SetActive(false);


		for(int i = 0; i < swapObj.Count; i++){	// Boucle to swap objs:
			swapObj[i].SetActive(false);
		}

		// Move button 0 stays hidden until CookingBtn shows it.
		GetComponent<CameraMove>().btnMove[0].SetActive(false);

		for(int i = 0; i < pageOfBook.Length; i++){
			pageOfBook[i].SetActive(false);
		}

		// pageValue must already be a valid index into pageOfBook here, because this page is shown
		// without a bound check.
		pageOfBook[pageValue].SetActive(true);
		panelBook.SetActive(false);
	}

	public void nextBtn(){
		// pageValue is clamped to the last page. The next arrow hides on that page, and the
		// previous arrow is always shown after a forward step.
		if(pageValue < pageOfBook.Length-1){
			pageValue ++;
		}

		for(int i = 0; i < pageOfBook.Length; i++){
			pageOfBook[i].SetActive(false);
		}

		pageOfBook[pageValue].SetActive(true);
		if(pageValue == pageOfBook.Length -1){
			arrowBook[1].SetActive(false);
		}else{
			arrowBook[1].SetActive(true);
		}
		arrowBook[0].SetActive(true);
		
	}
	
	public void prevBtn(){
		// pageValue is clamped at 0, and the previous arrow hides on the first page.
		if(pageValue > 0){
			pageValue --;
		}
		for(int i = 0; i < pageOfBook.Length; i++){
			pageOfBook[i].SetActive(false);
		}
		
		pageOfBook[pageValue].SetActive(true);
		if(pageValue == 0){
			arrowBook[0].SetActive(false);
		}else{
			arrowBook[0].SetActive(true);
		}
		arrowBook[1].SetActive(true);
	}

	void Update () {												// Chaque frame:
		// This is checked every frame, so the game-over panel is re-activated each frame while
		// gold is below 200, the inventory is empty and both slots hold an item with an empty
		// name.
		if(numberGold < 200 && listObjInInventory.Count == 0 && slot[0].name == string.Empty && slot[1].name == string.Empty){
			print("Game Over");
			panelGameover.SetActive(true);
		}

		// The menu button is disabled while the starter or game-over panel is showing.
		if(panelStarter.activeSelf || panelGameover.activeSelf){
			btnOpenMenu.GetComponent<Button>().interactable = false;
		}else{
			btnOpenMenu.GetComponent<Button>().interactable = true;
		}
		
		// A zero direction turns the cast into a point test at the cursor's world position,
		// returning the collider under the mouse.
		RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition),Vector2.zero);//Raycast qui fonctionne en si dessous cinemachine

		if (hit.collider != null){												//Si le rayon touche un collider:

			if (Input.GetMouseButtonDown(0) && !panelMenu.activeSelf && !panelGameover.activeSelf){//Si la cible est cliquee:
				
				// The cauldron toggles the ingredient and inventory panels together. Clicks on it
				// are ignored while the win, starter or book panel is open.
				if(hit.collider.gameObject.name == "Chaudron" && !panelWinObj.activeSelf && !panelStarter.activeSelf && !panelBook.activeSelf){	// Si on a touche le chaudron 
					audioObj.GetComponent<AudioSource>().PlayOneShot(bruitage[3]);
					if(panelIngredient.activeSelf){									// On verifie si le panel est active, on l'active ou on le desactive	
						panelIngredient.SetActive(false);
						panelInventory.SetActive(false);
					}else{
						DesactivePanel();
						panelIngredient.SetActive(true);
						panelInventory.SetActive(true);
					}
				}

				// The book opens only while the win, starter and inventory panels are closed.
				if(hit.collider.gameObject.name == "Livre" && !panelWinObj.activeSelf && !panelStarter.activeSelf && !panelInventory.activeSelf && !panelBook.activeSelf){											// Si on a touche le livre
					panelBook.SetActive(true);
				}


				// Purchases are keyed on the clicked object's name and a fixed index in allObj, so
				// renaming scene objects or reordering allObj changes what is bought and at what
				// price. Checking gold before the subtraction keeps a purchase from taking gold
				// below zero, and Count < 5 stops buying once five items are held.
				if(hit.collider.gameObject.name == "Feu" && numberGold >= allObj[17].priceOfTheObj && listObjInInventory.Count < 5){							//Si on clique sur l'ingredient specifique et qu'il y a asser d'argent et que l'inv n'est pas plein:
					print("bingo");
					audioObj.GetComponent<AudioSource>().PlayOneShot(bruitage[2]);
					numberGold -= allObj[17].priceOfTheObj;					// On soustrait le prix a l'argent
					panelInventory.SetActive(true);

					listObjInInventory.Add(allObj[17]);						// On l'ajoute a l'inventaire
					GameObject tempObj = Instantiate(btnInvDefault, btnInvDefault.transform.position, Quaternion.identity) as GameObject; // On instantie un boutonn de l'inventaire
					// The new item is last in the list, so its index is Count - 1. It is declared
					// inside this block, so each listener captures its own value.
					int i = listObjInInventory.Count-1;
					
					// The parent is set before localPosition so that the position is measured in
					// the panel's space.
					tempObj.transform.parent = panelInventory.transform;			// On le met en enfant du panel
					GameObject textChild = tempObj.transform.Find("Text").gameObject; //On find les enfants
					GameObject imageChild = tempObj.transform.Find("Image").gameObject;
					textChild.GetComponent<Text>().text = listObjInInventory[i].name;
					imageChild.GetComponent<Image>().sprite = listObjInInventory[i].spriteObj;
					tempObj.transform.localPosition = new Vector3(25,100-i*offsetBtnInv,0);
					
					tempObj.GetComponent<Button>().onClick.AddListener(() => ClickBtnInventory (i, tempObj)); // On rajoute le button a la liste de click

					btnInvList.Add(tempObj);
				}

				if(hit.collider.gameObject.name == "Eau" && numberGold >= allObj[14].priceOfTheObj && listObjInInventory.Count < 5){							//Si on clique sur l'ingredient specifique et qu'il y a asser d'argent et que l'inv n'est pas plein:
					print("bingo");
					audioObj.GetComponent<AudioSource>().PlayOneShot(bruitage[2]);
					numberGold -= allObj[14].priceOfTheObj;					// On soustrait le prix a l'argent
					panelInventory.SetActive(true);

					listObjInInventory.Add(allObj[14]);						// On l'ajoute a l'inventaire
					GameObject tempObj = Instantiate(btnInvDefault, btnInvDefault.transform.position, Quaternion.identity) as GameObject; // On instantie un boutonn de l'inventaire
					int i = listObjInInventory.Count-1;
					
					tempObj.transform.parent = panelInventory.transform;			// On le met en enfant du panel
					GameObject textChild = tempObj.transform.Find("Text").gameObject; //On find les enfants
					GameObject imageChild = tempObj.transform.Find("Image").gameObject;
					textChild.GetComponent<Text>().text = listObjInInventory[i].name;
					imageChild.GetComponent<Image>().sprite = listObjInInventory[i].spriteObj;
					tempObj.transform.localPosition = new Vector3(25,100-i*offsetBtnInv,0);
					
					tempObj.GetComponent<Button>().onClick.AddListener(() => ClickBtnInventory (i, tempObj)); // On rajoute le button a la liste de click

					btnInvList.Add(tempObj);
				}

				if(hit.collider.gameObject.name == "Pierre" && numberGold >= allObj[16].priceOfTheObj && listObjInInventory.Count < 5){							//Si on clique sur l'ingredient specifique et qu'il y a asser d'argent et que l'inv n'est pas plein:
					print("bingo");
					audioObj.GetComponent<AudioSource>().PlayOneShot(bruitage[2]);
					numberGold -= allObj[16].priceOfTheObj;					// On soustrait le prix a l'argent
					panelInventory.SetActive(true);

					listObjInInventory.Add(allObj[16]);						// On l'ajoute a l'inventaire
					GameObject tempObj = Instantiate(btnInvDefault, btnInvDefault.transform.position, Quaternion.identity) as GameObject; // On instantie un boutonn de l'inventaire
					int i = listObjInInventory.Count-1;
					
					tempObj.transform.parent = panelInventory.transform;			// On le met en enfant du panel
					GameObject textChild = tempObj.transform.Find("Text").gameObject; //On find les enfants
					GameObject imageChild = tempObj.transform.Find("Image").gameObject;
					textChild.GetComponent<Text>().text = listObjInInventory[i].name;
					imageChild.GetComponent<Image>().sprite = listObjInInventory[i].spriteObj;
					tempObj.transform.localPosition = new Vector3(25,100-i*offsetBtnInv,0);
					
					tempObj.GetComponent<Button>().onClick.AddListener(() => ClickBtnInventory (i, tempObj)); // On rajoute le button a la liste de click

					btnInvList.Add(tempObj);
				}
				if(hit.collider.gameObject.name == "Graine" && numberGold >= allObj[12].priceOfTheObj && listObjInInventory.Count < 5){							//Si on clique sur l'ingredient specifique et qu'il y a asser d'argent et que l'inv n'est pas plein:
					print("bingo");
					audioObj.GetComponent<AudioSource>().PlayOneShot(bruitage[2]);
					numberGold -= allObj[12].priceOfTheObj;					// On soustrait le prix a l'argent
					panelInventory.SetActive(true);

					listObjInInventory.Add(allObj[12]);						// On l'ajoute a l'inventaire
					GameObject tempObj = Instantiate(btnInvDefault, btnInvDefault.transform.position, Quaternion.identity) as GameObject; // On instantie un boutonn de l'inventaire
					int i = listObjInInventory.Count-1;
					
					tempObj.transform.parent = panelInventory.transform;			// On le met en enfant du panel
					GameObject textChild = tempObj.transform.Find("Text").gameObject; //On find les enfants
					GameObject imageChild = tempObj.transform.Find("Image").gameObject;
					textChild.GetComponent<Text>().text = listObjInInventory[i].name;
					imageChild.GetComponent<Image>().sprite = listObjInInventory[i].spriteObj;
					tempObj.transform.localPosition = new Vector3(25,100-i*offsetBtnInv,0);
					
					tempObj.GetComponent<Button>().onClick.AddListener(() => ClickBtnInventory (i, tempObj)); // On rajoute le button a la liste de click

					btnInvList.Add(tempObj);
				}

				if(hit.collider.gameObject.name == "Poil de loup" && numberGold >= allObj[18].priceOfTheObj && listObjInInventory.Count < 5){							//Si on clique sur l'ingredient specifique et qu'il y a asser d'argent et que l'inv n'est pas plein:
					print("bingo");
					audioObj.GetComponent<AudioSource>().PlayOneShot(bruitage[2]);
					numberGold -= allObj[18].priceOfTheObj;					// On soustrait le prix a l'argent
					panelInventory.SetActive(true);

					listObjInInventory.Add(allObj[18]);						// On l'ajoute a l'inventaire
					GameObject tempObj = Instantiate(btnInvDefault, btnInvDefault.transform.position, Quaternion.identity) as GameObject; // On instantie un boutonn de l'inventaire
					int i = listObjInInventory.Count-1;
					
					tempObj.transform.parent = panelInventory.transform;			// On le met en enfant du panel
					GameObject textChild = tempObj.transform.Find("Text").gameObject; //On find les enfants
					GameObject imageChild = tempObj.transform.Find("Image").gameObject;
					textChild.GetComponent<Text>().text = listObjInInventory[i].name;
					imageChild.GetComponent<Image>().sprite = listObjInInventory[i].spriteObj;
					tempObj.transform.localPosition = new Vector3(25,100-i*offsetBtnInv,0);
					
					tempObj.GetComponent<Button>().onClick.AddListener(() => ClickBtnInventory (i, tempObj)); // On rajoute le button a la liste de click

					btnInvList.Add(tempObj);
				}

				if(hit.collider.gameObject.name == "Croc de vampire" && numberGold >= allObj[19].priceOfTheObj && listObjInInventory.Count < 5){							//Si on clique sur l'ingredient specifique et qu'il y a asser d'argent et que l'inv n'est pas plein:
					print("bingo");
					audioObj.GetComponent<AudioSource>().PlayOneShot(bruitage[2]);
					numberGold -= allObj[19].priceOfTheObj;					// On soustrait le prix a l'argent
					panelInventory.SetActive(true);

					listObjInInventory.Add(allObj[19]);						// On l'ajoute a l'inventaire
					GameObject tempObj = Instantiate(btnInvDefault, btnInvDefault.transform.position, Quaternion.identity) as GameObject; // On instantie un boutonn de l'inventaire
					int i = listObjInInventory.Count-1;
					
					tempObj.transform.parent = panelInventory.transform;			// On le met en enfant du panel
					GameObject textChild = tempObj.transform.Find("Text").gameObject; //On find les enfants
					GameObject imageChild = tempObj.transform.Find("Image").gameObject;
					textChild.GetComponent<Text>().text = listObjInInventory[i].name;
					imageChild.GetComponent<Image>().sprite = listObjInInventory[i].spriteObj;
					tempObj.transform.localPosition = new Vector3(25,100-i*offsetBtnInv,0);
					
					tempObj.GetComponent<Button>().onClick.AddListener(() => ClickBtnInventory (i, tempObj)); // On rajoute le button a la liste de click

					btnInvList.Add(tempObj);
				}

				if(hit.collider.gameObject.name == "Fer" && numberGold >= allObj[20].priceOfTheObj && listObjInInventory.Count < 5){							//Si on clique sur l'ingredient specifique et qu'il y a asser d'argent et que l'inv n'est pas plein:
					print("bingo");
					audioObj.GetComponent<AudioSource>().PlayOneShot(bruitage[2]);
					numberGold -= allObj[20].priceOfTheObj;					// On soustrait le prix a l'argent
					panelInventory.SetActive(true);

					listObjInInventory.Add(allObj[20]);						// On l'ajoute a l'inventaire
					GameObject tempObj = Instantiate(btnInvDefault, btnInvDefault.transform.position, Quaternion.identity) as GameObject; // On instantie un boutonn de l'inventaire
					int i = listObjInInventory.Count-1;
					
					tempObj.transform.parent = panelInventory.transform;			// On le met en enfant du panel
					GameObject textChild = tempObj.transform.Find("Text").gameObject; //On find les enfants
					GameObject imageChild = tempObj.transform.Find("Image").gameObject;
					textChild.GetComponent<Text>().text = listObjInInventory[i].name;
					imageChild.GetComponent<Image>().sprite = listObjInInventory[i].spriteObj;
					tempObj.transform.localPosition = new Vector3(25,100-i*offsetBtnInv,0);
					
					tempObj.GetComponent<Button>().onClick.AddListener(() => ClickBtnInventory (i, tempObj)); // On rajoute le button a la liste de click

					btnInvList.Add(tempObj);
				}

				// At camera position 1, an inventory click fills a cauldron slot. At position 2
				// the same click sells the item, and the panel is forced open without a close
				// button.
				if(GetComponent<CameraMove>().valueCamPos == 1){
					txtTitlePanelInventory.GetComponent<Text>().text = "Inventory"; // On change le titre
					btnInvClose.SetActive(true);
				}
				if(GetComponent<CameraMove>().valueCamPos == 2){
					panelInventory.SetActive(true);
					txtTitlePanelInventory.GetComponent<Text>().text = "Sell"; // On change le titre
					btnInvClose.SetActive(false);
				}
			}
		}

		// At camera position 1, one of two swap objects is shown, depending on whether the
		// inventory is open and which move button is active.
		if(panelInventory.activeSelf && GetComponent<CameraMove>().valueCamPos == 1 ){	// Si l'inventaire est activé et que l'on est sur la cam n°1
			if(GetComponent<CameraMove>().btnMove[0].activeSelf){
				swapObj[1].SetActive(true);					// On active le swapBtn n° 2
			}
		}else if(!panelInventory.activeSelf && GetComponent<CameraMove>().valueCamPos == 1){// Si l'inventaire est desactive et que l'on est sur la cam n°1
			if(GetComponent<CameraMove>().btnMove[1].activeSelf){
				swapObj[0].SetActive(true);					// On active le swapBtn n° 1
			}
		}

		// The gold text is refreshed every frame from numberGold.
		GoldTxt.GetComponent<Text>().text = string.Empty + numberGold;	// On met l'argent dans le GOLD panel

	}
	public void closeBook(){
		panelBook.SetActive(false);
	}

	/// <summary>
	/// i must be the item's current index in listObjInInventory, which recalculateBtnInv keeps true
	/// after each removal.
	/// </summary>
	public void ClickBtnInventory(int i, GameObject clickGo){							//Si on appuie sur un btn de l'inventaire:
		print(i);
		if(GetComponent<CameraMove>().valueCamPos == 1){								// Si on est a la camera n°1 :


			// Slots fill in order, slot 0 first and then slot 1. A slot counts as free when its
			// item's name is empty.
			if(slot[0].name == string.Empty){												// Si le slot 1 est vide
				slot[0] = listObjInInventory[i];											// On change le slot 1
				slotObj[0].transform.Find("Image").gameObject.GetComponent<Image>().sprite = listObjInInventory[i].spriteObj; // On change le sprite du slot 1
				audioObj.GetComponent<AudioSource>().PlayOneShot(bruitage[4]);
			}else if(slot[0].name != string.Empty && slot[1].name == string.Empty){			// si le slot 1 est remplie et le slot 2 est vide
				slot[1] = listObjInInventory[i];											// On change le slot 2
				slotObj[1].transform.Find("Image").gameObject.GetComponent<Image>().sprite = listObjInInventory[i].spriteObj; // On change le sprite du slot 2
				audioObj.GetComponent<AudioSource>().PlayOneShot(bruitage[4]);
			}else{																			// Si les deux slots sont pleins, on garde l'objet
				return;
			}

			// This part runs only after a slot was filled. The early return above leaves both the
			// button and the item in place when both slots are full.
			Destroy(clickGo);						// On detruit le gameobject du boutton de l'inventaire
			listObjInInventory.RemoveAt(i);			// On change la liste de base

			recalculateBtnInv();					// On recalcule la pos de tous les boutons de l'inv
		}
		if(GetComponent<CameraMove>().valueCamPos == 2){								// Si on est a la camera n°2 :
			// The refund is the price minus 20 percent in integer arithmetic, so the deduction
			// rounds down. For example, a price of 50 gives 50 - 1000/100 = 40, and a price of 7
			// gives 7 - 140/100 = 6.
			numberGold += listObjInInventory[i].priceOfTheObj - listObjInInventory[i].priceOfTheObj * 20 / 100;	// Calcul du prix de l'item moins 20%
			audioObj.GetComponent<AudioSource>().PlayOneShot(bruitage[2]);
			Destroy(clickGo);						// On detruit le gameobject du boutton de l'inventaire
			listObjInInventory.RemoveAt(i);			// On change la liste de base

			recalculateBtnInv();					// On recalcule la pos de tous les boutons de l'inv
		}
	}



	/// <summary>
	/// Destroys and rebuilds every inventory button so that each listener's captured index matches
	/// the item's new position. For example, after index 1 is removed from three items, the old
	/// third button would still send 2 and read past the end; the rebuilt one sends 1.
	/// </summary>
	private void recalculateBtnInv(){
		for(int i = 0; i < btnInvList.Count; i++){			// On detruit tous les btnactifs
			Destroy(btnInvList[i]);
		}
		btnInvList.Clear(); 								// On remet a 0 le tableau actif
		
		for(int i = 0; i < listObjInInventory.Count; i++){	// Boucle from the list inventory
			GameObject tempObj = Instantiate(btnInvDefault, btnInvDefault.transform.position, Quaternion.identity) as GameObject; // On instantie le boutonn de l'inventaire
			int j = i;
			btnInvList.Add(tempObj);

			tempObj.transform.parent = panelInventory.transform;					// On configure l'obj
			GameObject textChild = tempObj.transform.Find("Text").gameObject;
			GameObject imageChild = tempObj.transform.Find("Image").gameObject;
			textChild.GetComponent<Text>().text = listObjInInventory[i].name;
			imageChild.GetComponent<Image>().sprite = listObjInInventory[i].spriteObj;
			tempObj.transform.localPosition = new Vector3(25,100-i*offsetBtnInv,0);
			
			tempObj.GetComponent<Button>().onClick.AddListener(() => ClickBtnInventory (j, tempObj)); // On defini le button comme ligue d'emition
		}
	}

	/// <summary>
	/// Shows the swap objects and the first move button, then tries every entry of allObj as a
	/// recipe for the two slots.
	/// </summary>
	public void CookingBtn(){											//Si on appuie sur le bouton Cooking :
		for(int i = 0; i < swapObj.Count; i++){							// Boucle swap
			swapObj[i].SetActive(true);									// On active des objets
		}

		GetComponent<CameraMove>().btnMove[0].SetActive(true);			// On active le bouton swap

		for(int i = 0; i < allObj.Count; i++){							// For to all objs :
			// slotBool[0] is set when slot 0 matches either ingredient of this item's recipe.
			if(allObj[i].ingNeedForCreate[0] == slot[0].name || allObj[i].ingNeedForCreate[1] == slot[0].name){ //Verif for the slot 1
				slotBool[0] = true;
			}
			// slotBool[1] needs both slots to match the two ingredients, in either order, so a
			// recipe is found whichever slot got which ingredient.
			if((allObj[i].ingNeedForCreate[0] == slot[1].name && allObj[i].ingNeedForCreate[1] == slot[0].name) || (allObj[i].ingNeedForCreate[1] == slot[1].name && allObj[i].ingNeedForCreate[0] == slot[0].name)){ //Verif for the slot 2 avec l'autre ingredient
				slotBool[1] = true;
			}	

			if(slotBool[0] && slotBool[1]){									// if the combinaision is good :
				print("craft : " + allObj[i].name);
				audioObj.GetComponent<AudioSource>().PlayOneShot(bruitage[0]);
				canCreate = true;

				listObjInInventory.Add(allObj[i]);							// Ajout de l'objet a l'inv

				// Crafting this item shows every GameObject listed in its activeOnBook, revealing
				// pages of the book.
				if(allObj[i].activeOnBook.Length > 0){						// Si l'item change la page d'un grimoire
					for(int j = 0; j < allObj[i].activeOnBook.Length; j++){
						allObj[i].activeOnBook[j].SetActive(true);
					}
				}

				GameObject tempObj = Instantiate(btnInvDefault, btnInvDefault.transform.position, Quaternion.identity) as GameObject; // On instantie l'objet
				// The crafted item is last in the list, so Count - 1 is both its button position
				// and its listener index.
				int n = listObjInInventory.Count -1;

				tempObj.transform.parent = panelInventory.transform;		// On le configue
				GameObject textChild = tempObj.transform.Find("Text").gameObject;
				GameObject imageChild = tempObj.transform.Find("Image").gameObject;
				textChild.GetComponent<Text>().text = listObjInInventory[n].name;
				imageChild.GetComponent<Image>().sprite = listObjInInventory[n].spriteObj;
				tempObj.transform.localPosition = new Vector3(25,100-n*offsetBtnInv,0);
				
				tempObj.GetComponent<Button>().onClick.AddListener(() => ClickBtnInventory (n, tempObj));

				btnInvList.Add(tempObj);

				// The slots are cleared only after the button and the win panel have what they
				// need from the list, not from the slots.
				slot[0] = empty;									// On remet a 0 les slots
				slot[1] = empty;
				slotObj[0].transform.Find("Image").gameObject.GetComponent<Image>().sprite = emptySprite;
				slotObj[1].transform.Find("Image").gameObject.GetComponent<Image>().sprite = emptySprite;

				panelWinObj.SetActive(true);									// On affiche le panelWIN
				panelWin.transform.Find("Text").gameObject.GetComponent<Text>().text = "vous avez cree " + listObjInInventory[n].name;
				panelWin.transform.Find("Image").gameObject.GetComponent<Image>().sprite = listObjInInventory[n].spriteObj;
				DesactivePanel();											// On efface l'inventaire
			}

			// The flags are cleared after every item, so a partial match on one recipe never
			// carries into the next.
			slotBool[0] = false;										// On remet a 0 la condition
			slotBool[1] = false;
		}

		// The fallback runs only when no recipe matched and both slots are filled. With a single
		// slot filled, nothing is consumed and the slot keeps its item.
		if(!canCreate && slot[0].name != string.Empty && slot[1].name != string.Empty){	// Si les slots ne sont pas vide :

			print("Create Cendre");
			audioObj.GetComponent<AudioSource>().PlayOneShot(bruitage[1]);	
			listObjInInventory.Add(allObj[21]);								// On ajoute a l'inv

			GameObject tempObj = Instantiate(btnInvDefault, btnInvDefault.transform.position, Quaternion.identity) as GameObject; // On instantie l'objet
			int n = listObjInInventory.Count -1;
			tempObj.transform.parent = panelInventory.transform;			// On configure l'objet
			GameObject textChild = tempObj.transform.Find("Text").gameObject;
			GameObject imageChild = tempObj.transform.Find("Image").gameObject;
			textChild.GetComponent<Text>().text = listObjInInventory[n].name;
			imageChild.GetComponent<Image>().sprite = listObjInInventory[n].spriteObj;
			tempObj.transform.localPosition = new Vector3(25,100-n*offsetBtnInv,0);
			
			tempObj.GetComponent<Button>().onClick.AddListener(() => ClickBtnInventory (n, tempObj));
			btnInvList.Add(tempObj);


			slot[0] = empty;											// On remet les slots a 0
			slot[1] = empty;
			slotObj[0].transform.Find("Image").gameObject.GetComponent<Image>().sprite = emptySprite;
			slotObj[1].transform.Find("Image").gameObject.GetComponent<Image>().sprite = emptySprite;

			panelLoseObj.SetActive(true);								// On active le panelLOSE
			panelLose.transform.Find("Text").gameObject.GetComponent<Text>().text = "vous avez cree " + listObjInInventory[n].name;
			panelLose.transform.Find("Image").gameObject.GetComponent<Image>().sprite = listObjInInventory[n].spriteObj;

			DesactivePanel();											// On desactive l'inventaire
		}

		// canCreate is reset so the next cooking attempt starts from no match.
		canCreate = false; 												// On remet le bool a false
	}

	public void closePanelWin(){										// Clique sur le btn fermer PanelWIN
		panelWinObj.SetActive(false);									// On desactive le PanelWIN
		panelLoseObj.SetActive(false);									// On desactive le PanelLOSE
	}

	public void closePanelStarter(){									// Clique sur le btn fermer PanelStarter
		panelStarter.SetActive(false);									// On desactive le PanelStarter
	}

	/// <summary>
	/// Returns the slot's item to the end of the inventory and rebuilds all buttons. A slot whose
	/// item has an empty name is left as is.
	/// </summary>
	public void clickSlot(int i){										// Si on clique sur un slot
		if(slot[i].name != string.Empty){								// Si le slot n'est pas vide
			print(slot[i].name);
			listObjInInventory.Add(slot[i]);							// On met l'obj dans l'inv à nouveau	
			slot[i] = empty;											// On  remet le slot active a 0
			slotObj[i].transform.Find("Image").gameObject.GetComponent<Image>().sprite = emptySprite;
			recalculateBtnInv();										// On recalcule pour l'ajouter dans l'inventaire
		}
	}

	public void DesactivePanel(){										// On desactive l'inventaire
		panelIngredient.SetActive(false);
		panelInventory.SetActive(false);
	}

	public void InvBtnOpenClose(){										// (Pour la vue n°2) on desactive l'inventaire
		print("bip");
		if(panelInventory.activeSelf){
			DesactivePanel();
		}
	}

	public void BtnOpenMenu(){											// Si on appuie sur le bouton qui ouvre le menu
		if(!panelStarter.activeSelf){										// Si le StarterPanel est fermer
			print("open");
			if(!panelMenu.activeSelf){										// On l'ouvre 
				panelMenu.SetActive(true);
			}else{															// On le ferme
				panelMenu.SetActive(false);
			}
		}
	}

	public void btnReload(){											// Si on appuie sur le bouton qui recharge la scene
		// Loads the scene at build index 0.
		Application.LoadLevel(0);										// On recharge la scene
	}

	public void btnQuit(){												// Si on appuie sur le bouton qui quit l'application
		Application.Quit();												// si on clique sur Quit on quitte l'app
	}
}
