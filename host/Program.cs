// Host: stands in for Unity's player. Loads the scenes, turns typed commands into input and
// frames, and prints what the screen would show.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
    public static void Main()
    {
        Start();
        Console.WriteLine(Screen());
        string command;
        while (!Engine.quit && (command = Console.ReadLine()) != null)
        {
            Command(command.Trim());
            Console.WriteLine(Screen());
        }
    }

    /// <summary>
    /// Builders are registered only once, so calling Start again adds no duplicates. A quit flag or
    /// a zero time scale left by an earlier run is cleared before loading index 0, the menu, which
    /// Register adds first.
    /// </summary>
    public static void Start()
    {
        if (SceneManager.buildSettings.Count == 0)
            Scenes.Register();
        Engine.quit = false;
        Time.timeScale = 1;
        Engine.Load(0);
    }

    public static void Command(string command)
    {
        // Menu words act only while Mainmenu exists; in other scenes they fail the key parse and
        // print as unknown. One frame follows because a SceneManager.LoadScene request is carried
        // out only at the end of a frame.
        Mainmenu menu = Named("Mainmenu")?.GetComponent<Mainmenu>();
        if (menu != null && (command == "Play" || command == "Introduction" || command == "Quit"))
        {
            if (command == "Play")
                menu.PlayGame();
            else if (command == "Quit")
                menu.QuitGame();
            else
                menu.Introduction();
            Engine.Step();
        }
        else if (command == "click")
            Engine.Step(true);
        else if (float.TryParse(command, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
        {
            for (int i = 0; i < Math.Round(seconds * 60) && !Engine.quit; i++)
                Engine.Step();
        }
        else
        {
            // "w+j" presses W and J together for one frame, with names matched without case. A
            // name that fails to parse becomes -1, which no KeyCode has, so an empty line is
            // reported as unknown too.
            KeyCode[] keys = command.Split('+').Select(k => Enum.TryParse(k, true, out KeyCode key) ? key : (KeyCode)(-1)).ToArray();
            if (keys.Contains((KeyCode)(-1)))
                Engine.Print("unknown command: " + command);
            else
                Engine.Step(false, keys);
        }
    }

    // Any object of the scene by name, active or not.
    public static GameObject Named(string name)
    {
        return Engine.objects.FirstOrDefault(o => o.name == name);
    }

    public static string Screen()
    {
        if (Named("Mainmenu") != null)
            return "menu: [Play] [Introduction] [Quit]";
        if (Named("introduction") != null)
            return "introduction: W jumps, S slams, J strikes, Space fires the skill at full anger, P pauses; Escape returns to the menu";
        playercontrol control = Named("player").GetComponent<playercontrol>();
        damage health = control.GetComponent<damage>();
        angercotrol anger = Named("Control").GetComponent<angercotrol>();
        string icons = string.Join(",", new[] { "one", "two", "three" }.Where(n => Named(n).activeSelf));
        string obstacles = string.Join(" ", Engine.objects.Where(o => o.name.EndsWith("(Clone)") && o.name != "bg(Clone)" && o.activeInHierarchy)
            .Select(o => string.Format(CultureInfo.InvariantCulture, "{0}@{1:0.0},{2:0.0}", o.name.Replace("(Clone)", ""), o.transform.position.x, o.transform.position.y)));
        // Time counts from Scenes.started, so it restarts with each game scene. A missing
        // background copy prints empty, and music shows whichever of music1 or music2 is active,
        // else 0.
        string screen = string.Format(CultureInfo.InvariantCulture,
            "time {0:0.00} | stage {1} spawned {2} | player y {3:0.00} health {4} icons [{5}] | anger {6}/24 bar {7:0.00} | bg x {8:0.0} | music {9}{10} | obstacles: {11}",
            Time.time - Scenes.started, control.stage, Named("bulletctr").GetComponent<bulletcloner>().count, control.transform.position.y,
            health.health, icons, anger.Anger, anger.Bar.fillAmount, Named("bg(Clone)")?.transform.position.x, Named("music1").activeSelf ? 1 : Named("music2").activeSelf ? 2 : 0,
            Time.timeScale == 0 ? " | paused" : "", obstacles);
        if (Named("bosshealth").activeSelf)
            screen += string.Format(CultureInfo.InvariantCulture, " | boss health {0} {1} bar {2:0.00}", Named("bosshealth").GetComponent<bosshealth>().Gethealth,
                Named("bossname2").activeSelf ? "bossname2" : "bossname1", Named("bosshealthbar").GetComponent<Image>().fillAmount);
        if (Named("gameover").activeSelf)
            screen += " | GAME OVER";
        if (Named("victory").activeSelf)
            screen += " | VICTORY";
        return screen;
    }
}
