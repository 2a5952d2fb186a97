/*
 * Moves the camera between three stations when the player clicks a named 2D collider, but only
 * while the GameplayManager's win, menu and book panels are closed. Each move plays a sound, calls
 * DesactivePanel, tweens the camera for one second to an x from cameraPos, and stores that index
 * in valueCamPos. The shop and alchemy moves also swap which of the two btnMove objects is
 * visible.
 */
using UnityEngine;
public class CameraMove : MonoBehaviour {

    public GameObject cameraObj;
    public float[] cameraPos;
    public bool moveTo;
    public int valueCamPos;
    public AudioClip MoveCam;
    public GameObject audioObj;
    public GameObject[] btnMove;

    void Start()
    {
        // Starts with the second button hidden, so only btnMove[0] can show until the shop branch
        // swaps them.
        btnMove[1].SetActive(false);
    }
    void Update()
    {
        // A zero direction makes the cast test only the point under the cursor, so hit.collider is
        // the collider there or null.
        RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);

        if (hit.collider != null && Input.GetMouseButtonDown(0) && this.GetComponent<GameplayManager>().panelWinObj.activeSelf == false && this.GetComponent<GameplayManager> ().panelMenu.activeSelf == false && GetComponent<GameplayManager>().panelBook.activeSelf == false)
        {
            if(hit.collider.gameObject.name == "Swap_To_Ingerdient_A") 
            {
            audioObj.GetComponent<AudioSource>().PlayOneShot(MoveCam);
                this.GetComponent<GameplayManager> ().DesactivePanel ();
            // Only x changes, and y and z are kept; this branch leaves btnMove as it was.
            iTween.MoveTo(cameraObj, iTween.Hash("position", new Vector3(cameraPos[0], cameraObj.transform.position.y, cameraObj.transform.position.z), 
                "time", 1f)); 
            valueCamPos = 0;
            }
            else if(this.GetComponent<GameplayManager>().panelInventory.activeSelf == false && hit.collider.gameObject.name == "Swap_To_Shop_A")
            {
                btnMove[0].SetActive(false);
                btnMove[1].SetActive(true);
                audioObj.GetComponent<AudioSource>().PlayOneShot(MoveCam);
                this.GetComponent<GameplayManager> ().DesactivePanel ();
                    iTween.MoveTo(cameraObj, iTween.Hash("position", new Vector3(cameraPos[2], cameraObj.transform.position.y, cameraObj.transform.position.z), 
                        "time", 1f)); 
                    valueCamPos = 2;
            }
            else if(hit.collider.gameObject.name == "Swap_To_Alchemy_I" || hit.collider.gameObject.name == "Swap_To_Alchemy_S" && valueCamPos != 1)
            {
                btnMove[0].SetActive(true);
                btnMove[1].SetActive(false);
                audioObj.GetComponent<AudioSource>().PlayOneShot(MoveCam);
                this.GetComponent<GameplayManager> ().DesactivePanel ();
                    iTween.MoveTo(cameraObj, iTween.Hash("position", new Vector3(cameraPos[1], cameraObj.transform.position.y, cameraObj.transform.position.z), 
                        "time", 1f)); 
                    valueCamPos = 1;
            }
        }
    }

}
