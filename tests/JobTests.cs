/*
 * Drives the example program as a player would: each test starts on the title scene, clicks Play
 * so the game scene is built at the end of that frame, then feeds Program.Frame one input line per
 * frame and checks the scene's objects. Get finds objects by name over the whole scene list,
 * hidden ones too, unlike GameObject.Find.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One class: GameManager's static fields outlive scenes, so these tests must not run side by side.
public class JobTests
{
    public JobTests()
    {
        Program.Load("Title");
    }

    static void Play(params string[] lines)
    {
        foreach(string line in lines){
            Program.Frame(line);
        }
    }

    static GameObject Get(string name) => GameObject.scene.Find(g => g.name == name);

    static string Score() => Get("ScoreText").GetComponent<Text>().text;

    [Fact]
    public void PlayButtonLoadsGame()
    {
        Play("Play");
        Assert.Equal("Game", Program.sceneName);
    }

    [Fact]
    public void ArrowsWalk()
    {
        // The Play frame holds no key; three right and one left leave two net frames of right
        // movement, which gives 0.2.
        Play("Play", "RightArrow", "RightArrow", "RightArrow", "LeftArrow");
        Assert.Equal(0.2f, Program.player.transform.position.x, 4);
    }

    [Fact]
    public void DoubleJumpThenRefusedUntilGround()
    {
        Play("Play", "Space");
        Animator ani = Program.player.GetComponent<Animator>();
        Rigidbody2D rigid = Program.player.GetComponent<Rigidbody2D>();
        Assert.True(Program.player.GetComponent<AudioSource>().isPlaying);
        Assert.True(ani.GetBool("Jump"));
        // Empty lines release Space, so each following Space is a fresh key-down; 14 is two jumps
        // of jumpForce 7 with no gravity in the stub, so the last Space is refused.
        Play("", "Space", "", "Space");
        Assert.Equal(14, rigid.velocity.y);
        Play("Ground");
        Assert.False(ani.GetBool("Jump"));
        Play("Space");
        Assert.Equal(21, rigid.velocity.y);
    }

    [Fact]
    public void DeathAndRestartWithoutCheckpoint()
    {
        Play("Play", "Cookie1 Cookie4", "Pit");
        Assert.False(Program.player.activeSelf);
        Assert.True(Get("DeadUI").activeSelf);
        // The empty line gives the reloaded scene one frame before the checks.
        Play("Restart", "");
        Assert.True(Program.player.activeSelf);
        Assert.Equal("Cookie : 0", Score());
    }

    [Fact]
    public void CookiesAreEatenAndCounted()
    {
        Play("Play");
        AudioSource eat = Get("Cookie1").GetComponent<AudioSource>();
        Play("Cookie1 Cookie4");
        Assert.True(eat.isPlaying);
        Assert.Null(Get("Cookie1"));
        Assert.Equal("Cookie : 2", Score());
    }

    [Fact]
    public void CheckpointRestartKeepsEarlyCookiesOnly()
    {
        Play("Play", "Cookie1 Cookie2 Cookie4", "SavePoint", "Pit", "Restart", "");
        Assert.Equal(new Vector3(-1.85f, 74.48f, 0), Program.player.transform.position);
        Assert.Equal("Cookie : 2", Score());
        // Going back through the title clears the checkpoint progress, so a fresh game starts at
        // 0.
        Program.Load("Title");
        Play("Play", "");
        Assert.Equal("Cookie : 0", Score());
    }

    [Theory]
    [InlineData("", 0)]
    [InlineData("Cookie1 Cookie4", 2)]
    [InlineData("Cookie1 Cookie2 Cookie3 Cookie4 Cookie5 Cookie6", 0)]
    public void GoalShowsOneCompanionPerCookieUpToFive(string cookies, int companions)
    {
        Play("Play", cookies, "Goal");
        Assert.False(Program.player.activeSelf);
        Assert.True(Get("GoalSound").GetComponent<AudioSource>().isPlaying);
        Assert.True(Get("GoalUI").activeSelf);
        for(int i = 1; i <= 5; i++){
            Assert.Equal(i <= companions, Get("Mini" + i).activeSelf);
        }
    }

    [Fact]
    public void TrapsBranchOnTheirOwnTag()
    {
        // Both traps are touched in one line; each script acts on its own object's tag.
        Play("Play", "SpikeTrap CloudTrap");
        Assert.True(Get("Spikes").activeSelf);
        Assert.False(Get("Cloud").activeSelf);
    }

    [Fact]
    public void TreeShowsPanelAndEscapeClosesIt()
    {
        Play("Play", "Tree");
        Assert.True(Get("TreePanel").activeSelf);
        Assert.False(Get("TreeHint").activeSelf);
        // Escape is a key name, so this line holds the key rather than touching an object.
        Play("Escape");
        Assert.False(Get("TreePanel").activeSelf);
    }

    [Fact]
    public void CameraFollowsHeightOnly()
    {
        Play("Play", "SavePoint", "Pit", "Restart", "RightArrow");
        // x stays 0 though the player walked right; y follows the checkpoint height, and z keeps
        // the -10 set in Load.
        Assert.Equal(new Vector3(0, 74.48f, -10), Get("Camera").transform.position);
    }
}
