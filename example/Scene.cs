/*
 * Runs the game scripts from the console instead of the engine. The constructor builds one
 * GameController and twelve cells. Each cell gets an Image, a ButtonScript and a Button, and all
 * cells share the controller and the sprite list. It then calls each script's non-public Start,
 * controller first. Input turns a console line into a restart or a cell click, and Screen prints
 * the board and the status line. Main repeats read, apply and print until input ends.
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

// The start: does the engine's part for the scripts in src/, on the console.
public class Scene
{
    public GameController gameController = new GameObject().AddComponent<GameController>();
    /// <summary>
    /// Screen shows each cell as the index of its Image's sprite in this array.
    /// </summary>
    public Sprite[] spriteList = { new Sprite(), new Sprite(), new Sprite(), new Sprite() };

    public Scene() {
        // These fields must be set before the Start calls at the end of the constructor.
        gameController.textStatus = new GameObject().AddComponent<Text>();
        gameController.playerColors = new Color[] { new Color(0, 0, 0), new Color(1, 0, 0), new Color(0, 0, 1) };
        gameController.buttonList = new Button[12];

        for (int i = 0; i < 12; i++) {
            GameObject cell = new GameObject();
            cell.AddComponent<Image>();
            ButtonScript buttonScript = cell.AddComponent<ButtonScript>();
            // The same Button goes into the controller's list and into the cell's script.
            buttonScript.button = gameController.buttonList[i] = cell.AddComponent<Button>();
            buttonScript.spriteList = spriteList;
            buttonScript.gameController = gameController;
        }

        // Each script's Start runs once, the controller's before any cell's.
        Start(gameController);
        foreach (Button button in gameController.buttonList) {
            Start(button.GetComponent<ButtonScript>());
        }
    }

    static void Start(MonoBehaviour script) {
        // If no non-public instance method named Start exists, GetMethod gives null and Invoke
        // throws.
        script.GetType().GetMethod("Start", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(script, null);
    }

    public void Input(string line) {
        int cell;
        if (line == "r") {
            gameController.Init();
        } else if (int.TryParse(line, out cell) && cell >= 0 && cell < 12 && gameController.buttonList[cell].interactable) {
            gameController.buttonList[cell].GetComponent<ButtonScript>().Click();
        }
    }

    public string Screen() {
        string screen = "";
        for (int i = 0; i < 12; i++) {
            // Array.IndexOf gives -1 for a sprite not in spriteList. Every fourth cell (i = 3, 7,
            // 11) ends a line, so twelve cells print as three rows of four.
            screen += Array.IndexOf(spriteList, gameController.buttonList[i].GetComponent<Image>().sprite) + (i % 4 == 3 ? "\n" : " ");
        }
        Color color = gameController.textStatus.color;
        return screen + string.Format("{0} ({1}, {2}, {3})", gameController.textStatus.text, color.r, color.g, color.b);
    }

    static void Main() {
        Scene scene = new Scene();
        string line;
        while ((line = Console.ReadLine()) != null) {
            // Trimming lets "5 " count as cell 5.
            scene.Input(line.Trim());
            Console.WriteLine(scene.Screen());
        }
    }
}
