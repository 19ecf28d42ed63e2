/*
 * Each click advances a cell's state from 0 up to 3 and shows the matching sprite. At state 3 the
 * button is disabled. Every accepted click tells the game controller a turn was taken.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonScript : MonoBehaviour
{
    public Button button;
    /// <summary>
    /// Needs at least four sprites, one for each state from 0 to 3.
    /// </summary>
    public Sprite[] spriteList;
    public int spriteIndex;
    public GameController gameController;

    // Start is called before the first frame update
    void Start()
    {
        Init();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void Init() {
        button.interactable = true;
        spriteIndex = 0;
        button.GetComponent<Image>().sprite = spriteList[spriteIndex];
    }

    public void Click() {
        if (spriteIndex < 3) {
            spriteIndex++;
            button.GetComponent<Image>().sprite = spriteList[spriteIndex];

            if (spriteIndex == 3) {
                button.interactable = false;
            }
            
            gameController.TurnTaken();
        }
    }
}
