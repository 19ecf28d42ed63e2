/*
 * Runs a two-player turn loop over grid cells whose states ButtonScript advances. After each
 * accepted click, TurnTaken checks fixed triples of cells. Three equal nonzero states mean the
 * player who just clicked wins and every button is locked. Otherwise the turn passes to the other
 * player.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameController : MonoBehaviour
{
    public Button[] buttonList;
    public Text textStatus;
    public int player;
    public Color[] playerColors;
    /// <summary>
    /// Index triples over twelve cells in three rows of four: horizontal runs, columns, and four
    /// diagonals, so buttonList needs twelve ButtonScript entries.
    /// </summary>
    int[,] rows = new int[,] {{0, 1, 2}, {1, 2, 3},  {4, 5, 6}, {5, 6, 7}, {8, 9, 10}, {9, 10, 11}, {0, 4, 8}, {1, 5, 9}, {2, 6, 10}, {3, 7, 11}, {0, 5, 10}, {1, 6, 11}, {2, 5, 8}, {3, 6, 9}};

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
        player = 1;
        textStatus.text = "Player 1's Turn";
        // playerColors is indexed by player number 1 or 2, so it needs at least three entries.
        textStatus.color = playerColors[player];

        for (int i = 0; i < buttonList.Length; i++) {
            buttonList[i].GetComponent<ButtonScript>().Init();
        }
    }

    public void TurnTaken() {
        bool win = false;

        for (int i = 0; i < rows.GetLength(0); i++) {
            // three cells in a line share the same state, which can't be the empty state 0
            if (buttonList[rows[i,0]].GetComponent<ButtonScript>().spriteIndex != 0 && buttonList[rows[i,0]].GetComponent<ButtonScript>().spriteIndex == buttonList[rows[i,1]].GetComponent<ButtonScript>().spriteIndex && buttonList[rows[i,0]].GetComponent<ButtonScript>().spriteIndex == buttonList[rows[i,2]].GetComponent<ButtonScript>().spriteIndex) {
                win = true;
            }
        }

        if (win) {
            textStatus.text = string.Format("Player {0} Wins!", player);
            textStatus.color = Color.yellow;

            for (int i = 0; i < buttonList.Length; i++) {
                buttonList[i].interactable = false;
            }
        } else {
            player = (player == 1) ? 2 : 1;
            textStatus.text = string.Format("Player {0}'s Turn", player);
            textStatus.color = playerColors[player];
        }
    }
}
