/*
 * xUnit tests that drive a Scene with console lines and compare its Screen text. Cells are
 * numbered row by row from 0 to 11, so "5" is the second cell of the second row.
 */
using UnityEngine.UI;
using Xunit;

public class GameTests
{
    /// <summary>
    /// Every cell shows sprite 0, and it is player 1's turn in red.
    /// </summary>
    const string NewGame = "0 0 0 0\n0 0 0 0\n0 0 0 0\nPlayer 1's Turn (1, 0, 0)";

    static Scene Play(params string[] lines) {
        Scene scene = new Scene();
        foreach (string line in lines) {
            scene.Input(line);
        }
        return scene;
    }

    [Fact]
    public void StartShowsANewGame() {
        Assert.Equal(NewGame, new Scene().Screen());
    }

    [Fact]
    public void ClickMovesTheCellOnAndPassesTheTurn() {
        Assert.Equal("0 0 0 0\n0 1 0 0\n0 0 0 0\nPlayer 2's Turn (0, 0, 1)", Play("5").Screen());
    }

    [Fact]
    public void LineOfThreeWinsForTheClickerLocksTheBoardAndRestartStartsAgain() {
        // Players alternate, so player 2 clicks cell 8, completing the diagonal 2, 5, 8 at state
        // 1. The final "3" is ignored because the board is locked, so cell 3 stays 0.
        Scene scene = Play("2", "5", "4", "8", "3");
        Assert.Equal("0 0 1 0\n1 1 0 0\n1 0 0 0\nPlayer 2 Wins! (1, 1, 0)", scene.Screen());
        Assert.All(scene.gameController.buttonList, button => Assert.False(button.interactable));

        scene.Input("r");
        Assert.Equal(NewGame, scene.Screen());
        Assert.All(scene.gameController.buttonList, button => Assert.True(button.interactable));
    }

    [Fact]
    public void CellAtStateThreeLocksAndIgnoresFurtherClicks() {
        // Clicks by players 1, 2 and 1 raise cell 0 to 3, leaving player 2 to move.
        Scene scene = Play("0", "0", "0");
        Button button = scene.gameController.buttonList[0];
        Assert.False(button.interactable);

        // Calling Click directly skips Scene's interactable check, yet the screen does not change.
        button.GetComponent<ButtonScript>().Click();
        Assert.Equal("3 0 0 0\n0 0 0 0\n0 0 0 0\nPlayer 2's Turn (0, 0, 1)", scene.Screen());
    }

    [Fact]
    public void FullLineOfDifferentStatesDoesNotWin() {
        // Cell 1 is clicked twice, so the top row reads 1 2 1. That is not a win, and after four
        // clicks it is player 1's turn again.
        Assert.Equal("1 2 1 0\n0 0 0 0\n0 0 0 0\nPlayer 1's Turn (1, 0, 0)", Play("0", "1", "1", "2").Screen());
    }
}
