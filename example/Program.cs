// Does the Unity engine's part with the stand-in of stubs/: builds the scenes from the scripts,
// runs a frame for each line of input and prints what it changed.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    public static string sceneName;
    public static GameObject player;

    public static void Main()
    {
        Load("Title");
        for(string line; (line = Console.ReadLine()) != null;){
            Console.WriteLine(Frame(line));
        }
    }

    /// <summary>
    /// Registers the object in GameObject.scene through its constructor. A null trigger means no
    /// collider, false a solid one (a collision in Frame) and true a trigger; shown false also
    /// hides its children from Find and Send.
    /// </summary>
    static GameObject Make(string name, GameObject parent = null, string tag = "Untagged", bool? trigger = null, bool shown = true)
    {
        GameObject go = new GameObject(name) { tag = tag };
        go.transform.parent = parent?.transform;
        go.SetActive(shown);
        if(trigger != null){
            go.AddComponent<Collider2D>().isTrigger = trigger.Value;
        }
        return go;
    }

    // Throws the scene away, builds the named one wired as in the editor and starts its scripts.
    public static void Load(string name)
    {
        sceneName = name;
        // Clears the pending request, or Frame would reload the same scene after every later
        // frame.
        SceneManager.loading = null;
        // Drops every object of the old scene at once; static fields of the scripts are untouched.
        GameObject.scene.Clear();
        if(name == "Title"){
            GameObject play = Make("Play");
            play.AddComponent<Button>().onClick = play.AddComponent<BtnCTR>().PlayBtn;
        }else{
            player = Make("Player", null, "Player", false);
            player.AddComponent<Rigidbody2D>();
            player.AddComponent<Animator>();
            player.AddComponent<AudioSource>();
            PlayerCTR ctr = player.AddComponent<PlayerCTR>();
            ctr.moveSpeed = 5;
            ctr.jumpForce = 7;
            ctr.GoalSound = Make("GoalSound").AddComponent<AudioSource>();
            GameObject cam = Make("Camera");
            cam.transform.position = new Vector3(0, 0, -10);
            cam.AddComponent<CameraMove>().target = player.transform;
            GameManager gm = Make("GameManager").AddComponent<GameManager>();
            gm.playerobject = player;
            gm.scoreText = Make("ScoreText").AddComponent<Text>();
            Make("Ground", null, "Ground", false);
            Make("Pit", null, "Dead", false);
            // Each pass makes one cookie of each kind: i = 1 gives Cookie1 with CoinObject and
            // Cookie4 with Coin2Object.
            for(int i = 1; i <= 3; i++){
                GameObject cookie = Make("Cookie" + i, trigger: true);
                cookie.AddComponent<CoinObject>().Eat = cookie.AddComponent<AudioSource>();
                cookie = Make("Cookie" + (i + 3), trigger: true);
                cookie.AddComponent<Coin2Object>().Eat = cookie.AddComponent<AudioSource>();
            }
            Make("SavePoint", null, "SavePoint", true);
            GameObject trap = Make("SpikeTrap", null, "Gasi", true);
            trap.AddComponent<ObstacleCTR>().gasi = Make("Spikes", trap, "Dead", false, false);
            trap = Make("CloudTrap", null, "CloudTrap", true);
            trap.AddComponent<ObstacleCTR>().cloud = Make("Cloud", trap, "Ground", false);
            GameObject tree = Make("Tree", trigger: true);
            TreeCTR treeCTR = tree.AddComponent<TreeCTR>();
            treeCTR.GM_UI = Make("TreePanel", tree, shown: false);
            treeCTR.mText = Make("TreeHint", tree);
            GameObject goal = Make("Goal", null, "Goal", true);
            GoalUI goalUI = goal.AddComponent<GoalUI>();
            for(int i = 1; i <= 5; i++){
                // Sets the public fields miniply1 to miniply5 by name; a missing field makes
                // GetField return null and this line throw.
                typeof(GoalUI).GetField("miniply" + i).SetValue(goalUI, Make("Mini" + i, goal, shown: false));
            }
            goalUI.goalUI = Make("GoalUI", goal, shown: false);
            ctr.deadUI = Make("DeadUI", shown: false);
            // Restart is a child of the hidden DeadUI, so it can be found and clicked only once
            // DeadUI is shown.
            Make("Restart", ctr.deadUI).AddComponent<Button>().onClick = gm.DeadBtn;
        }
        Send("Start");
    }

    static void Send(string message)
    {
        // Copies the active list first, so scripts that destroy or make objects during the message
        // don't break the loop.
        foreach(GameObject go in GameObject.scene.Where(g => g.activeInHierarchy).ToArray()){
            go.SendMessage(message);
        }
    }

    // One frame on a line of input: keys held, shown objects the player touches, buttons clicked.
    public static string Frame(string line)
    {
        // Snapshot of every object's shown flag and sound, compared with the scene after the
        // frame.
        var before = GameObject.scene.Select(g => (go: g, shown: g.activeSelf, sound: g.GetComponent<AudioSource>())).ToArray();
        // Resets sounds so that played: reports only those started in this frame.
        foreach(var b in before.Where(b => b.sound != null)){
            b.sound.isPlaying = false;
        }
        // Every frame lasts a fixed 0.02 s, so results don't depend on real time.
        Time.deltaTime = 0.02f;
        // Splits words into key names and object names: "RightArrow Cookie1" holds RightArrow and
        // touches Cookie1. Keys not named are released, so GetKeyDown fires only for a key absent
        // from the line before.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries).ToLookup(w => Enum.IsDefined(typeof(KeyCode), w));
        Input.Hold(words[true].Select(Enum.Parse<KeyCode>));
        string said = "";
        foreach(string word in words[false]){
            // Hidden, destroyed or unknown names give null and fall to the note below.
            GameObject go = GameObject.Find(word);
            Button button = go?.GetComponent<Button>();
            Collider2D other = go?.GetComponent<Collider2D>();
            // A button wins over a collider; touches are ignored while the player is hidden, as
            // after death.
            if(button != null){
                button.onClick();
            }else if(other != null && player.activeSelf){
                // A trigger gets OnTriggerEnter2D with colliders and a solid object gets
                // OnCollisionEnter2D with Collision2D records; each side receives the other side,
                // the touched object first.
                var (message, mine, its) = other.isTrigger
                    ? ("OnTriggerEnter2D", (object)player.GetComponent<Collider2D>(), (object)other)
                    : ("OnCollisionEnter2D", new Collision2D { gameObject = player }, new Collision2D { gameObject = go });
                go.SendMessage(message, mine);
                player.SendMessage(message, its);
            }else{
                said += " (no " + word + " to touch)";
            }
        }
        Send("Update");
        Send("LateUpdate");
        foreach(var b in before){
            bool shown = GameObject.scene.Contains(b.go) && b.go.activeSelf;
            // +Name marks an object newly shown, -Name one hidden or removed, and played:Name a
            // sound started this frame; objects made during the frame aren't listed.
            said += (shown == b.shown ? "" : (shown ? " +" : " -") + b.go.name) + (b.sound?.isPlaying == true ? " played:" + b.go.name : "");
        }
        // The requested load runs after the comparison, so the line lists the old scene's changes
        // beside the new scene's state.
        if(SceneManager.loading != null){
            Load(SceneManager.loading);
        }
        if(sceneName == "Title"){
            return sceneName + said;
        }
        Vector3 p = player.transform.position;
        return $"Game player ({p.x:0.##}, {p.y:0.##}) vy {player.GetComponent<Rigidbody2D>().velocity.y:0.##} camera y {GameObject.Find("Camera").transform.position.y:0.##} \"{GameObject.Find("ScoreText").GetComponent<Text>().text}\"{said}";
    }
}
