// Does the Unity host's part for the game's scripts, on the stand-in of stubs/: the scenes of the
// build settings, and the frame loop's input from lines typed on standard input.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

Host.Start();
for (string line; (line = Console.ReadLine()) != null;) Host.Do(line);

public static class Host
{
    /// <summary>Sets the build settings and loads scene 0, the menu.</summary>
    public static void Start()
    {
        // The array index is the build index: 0 is the menu, 1 to 4 give a ball to each of four
        // movement scripts, and 5 and 6 add a spawner and score text.
        Engine.scenes =
        [
            () => [new GameObject("Menu", typeof(Menu))],
            () => Exercise(Ball(typeof(BallMovement))),
            () => Exercise(Ball(typeof(BallMovement_PB3))),
            () => Exercise(Ball(typeof(BallController))),
            () => Exercise(Ball(typeof(BallController_Pb5))),
            () =>
            {
                var spawner = new GameObject("PoinSpewnner", typeof(PoinSpewnner));
                // The spawner's poin field gets a template object holding a collider and
                // PoinManager; the diamond scene sets that same field.
                spawner.GetComponent<PoinSpewnner>().poin = new GameObject("Poin", typeof(Collider2D), typeof(PoinManager));
                return Collect(spawner);
            },
            () =>
            {
                var spawner = new GameObject("DiamondSpawnner", typeof(DiamondSpawnner));
                spawner.GetComponent<DiamondSpawnner>().poin = new GameObject("Diamond", typeof(Collider2D), typeof(DiamondManager));
                return Collect(spawner);
            },
        ];
        SceneManager.LoadScene(0);
    }

    static GameObject Ball(Type script) => new("Ball", typeof(Rigidbody2D), typeof(Collider2D), script);

    /// <summary>
    /// Every exercise scene gets a Back object holding Menu, so a Menu handler can be called there
    /// too.
    /// </summary>
    static GameObject[] Exercise(params GameObject[] objects) => [.. objects, new GameObject("Back", typeof(Menu))];

    static GameObject[] Collect(GameObject spawner) =>
        Exercise(Ball(typeof(BallController_Pb5)), spawner, new GameObject("Score", typeof(Text), typeof(ScoreManager)));

    /// <summary>A Menu handler's name, an axis and its value, click X Y, or wait S.</summary>
    public static void Do(string line)
    {
        // Blank lines give no words and return below; Number uses the invariant culture, so 0.5
        // parses the same in any locale.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        float Number(int i) => float.Parse(words[i], CultureInfo.InvariantCulture);
        if (words.Length == 0) return;
        // wait and click are checked before the two-word axis case, so "wait 1" is not taken as an
        // axis named wait.
        if (words[0] == "wait")
        {
            // Seconds become frames: with a deltaTime of 0.02, "wait 1" runs 50 frames.
            for (int frames = (int)MathF.Round(Number(1) / Time.deltaTime); frames > 0; frames--) Engine.Frame();
            Console.WriteLine($"scene {SceneManager.GetActiveScene().buildIndex}");
            foreach (var obj in Engine.objects)
                Console.WriteLine($"  {obj.name} {(Vector2)obj.transform.position}{(obj.GetComponent<Text>() is { } text ? " text " + text.text : "")}");
        }
        else if (words[0] == "click")
        {
            Input.mousePosition = new Vector3(Number(1), Number(2), 0);
            Input.click = true;
        }
        else if (words.Length == 2) Input.axes[words[0]] = Number(1);
        else typeof(Menu).GetMethod(words[0])?.Invoke(Engine.objects.Select(o => o.GetComponent<Menu>()).First(m => m != null), null);
    }
}
