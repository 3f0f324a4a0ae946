/*
 * Runs a comma-separated input script through Program.Play in a freshly built scene and checks
 * only the last output. The build hook wraps Program.Load and keeps only the prefab named by keep,
 * so every spawn is predictable.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GameTests
{
    [Theory]
    [InlineData("Good", "Hard,", "Your Score:0 | Good | Good | Good")]
    [InlineData("Good", "Easy,,Good", "Your Score:5 | Bang")]
    [InlineData("Good", "Easy,,Good,,", "Your Score:5 | Good | Good")]
    [InlineData("Bad", "Easy,,drop Bad,", "Your Score:0 | Bad")]
    [InlineData("Bad", "Hard,,Bad,Bad", "Your Score:-10 | Game Over | Restart | Bad | Bad | Bang")]
    [InlineData("Good", "Easy,,drop Good,", "Your Score:0 | Game Over | Restart | Good")]
    [InlineData("Bad", "Hard,,Bad,Restart,Easy,", "Your Score:0 | Bad")]
    public void Plays(string keep, string lines, string shown)
    {
        SceneManager.build = name => { Program.Load(name); Object.FindObjectOfType<GameManager>().prefab.RemoveAll(p => p.name != keep); };
        SceneManager.LoadScene("Game");
        // Each empty entry, such as the one after "Easy,", lets one second pass.
        Assert.Equal(shown, lines.Split(",").Aggregate("", (_, line) => Program.Play(line)));
    }
}
