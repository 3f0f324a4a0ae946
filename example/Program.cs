// The host's part: builds the scene, lets time pass, passes on what the player types.
using System;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program
{
    static void Main()
    {
        // LoadScene calls this hook after clearing the scene, so it must be set first; Start is
        // then sent to every built object.
        SceneManager.build = Load;
        SceneManager.LoadScene("Game");
        // The first pass plays an empty line, letting one second pass before any input; the loop
        // ends when input runs out and ReadLine gives null.
        for (var line = ""; line != null; line = Console.ReadLine()) Console.WriteLine(Play(line));
    }

    public static void Load(string name)
    {
        var bang = new ParticleSystem();
        new GameObject("Bang", bang, new DestroyAfterDelay());
        // Both targets share the single Bang object as their particle.
        GameObject Target(string name, float point) => new(name, new Rigidbody(), new target { point = point, bangParticle = bang });
        var bad = Target("Bad", -10);
        bad.tag = "bad";
        var text = new TextMeshProUGUI { text = "Your Score:0" };
        var menu = new GameObject("Menu");
        var over = new GameObject("Game Over") { activeSelf = false };
        var game = new GameManager { prefab = new() { Target("Good", 5), bad }, scoreText = text, mainMenu = menu, gameover = over };
        var restart = new Button();
        restart.onClick.AddListener(game.reStart);
        // Difficulty buttons hang under Menu, so hiding Menu hides them as well.
        GameObject Difficulty(string name, int diff) => new(name, new Button(), new difficulty { diff = diff }) { parent = menu };
        Engine.scene.AddRange(new[] { new GameObject("Game", game, text), menu, Difficulty("Easy", 1), Difficulty("Hard", 3),
            over, new GameObject("Restart", restart) { parent = over } });
    }

    public static string Play(string line)
    {
        var drop = line.StartsWith("drop ");
        var go = Engine.scene.Find(g => g.activeInHierarchy && g.name == (drop ? line[5..] : line));
        if (drop) go?.SendMessage("OnTriggerEnter", new Collider());
        else if (go?.GetComponent<Button>() is Button button) button.onClick.Invoke();
        else go?.SendMessage("OnMouseDown");
        // An empty line advances 50 frames (1 / .02), anything else a single frame.
        Engine.Run(line == "" ? 1 : .02f);
        // Lists active objects, showing text where there is some, e.g. "Your Score:0 | Good".
        return string.Join(" | ", Engine.scene.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<TextMeshProUGUI>()?.text ?? g.name));
    }
}
