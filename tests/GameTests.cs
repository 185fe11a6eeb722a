/*
 * Plays the game through Player.Command as a typed session would, then checks the resulting scene,
 * counts, prompt, sounds, effects and object state. Begin resets the game's static counts and the
 * stub clock, builds the menu, and for Day1 queues the house, so one frame later it stands built
 * with its behaviours not yet started. Play feeds command lines, each running at least one frame,
 * and Get fetches a component from the first object with a given name. Because statics are shared,
 * every test but the Timer test starts from Begin.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.Characters.FirstPerson;
using UnityStandardAssets.ImageEffects;
using Xunit;

// One class, so the tests run one at a time: the game's statics and the stand-in's time and input are shared.
public class GameTests
{
    static void Begin(string scene = "Day1")
    {
        Shit.day = 1;
        Shit.daysStarvePet = 0;
        Boy.totalPills = 0;
        PillBottle.pills = 14;
        Time.time = 0;
        Player.Start();
        // Start has already built the menu. Queuing Day1 here makes the next frame end with the
        // menu cleared and the house built.
        if (scene == "Day1") SceneManager.LoadScene("Day1");
        Engine.Frame();
    }

    static void Play(params string[] commands)
    {
        foreach (var command in commands) Player.Command(command);
    }

    /// <summary>
    /// Takes the first object with that name. A missing name makes Find return null, and the
    /// GetComponent call then throws.
    /// </summary>
    static T Get<T>(string name) => Engine.objects.Find(o => o.name == name).GetComponent<T>();

    [Fact]
    public void MenuFadesOutThenGoFadesInAndLoadsDay1()
    {
        Begin("Menu");
        Play("wait 3");
        Assert.True(Engine.Find<Menu>().i.color.a < .1f);
        // One second after go, the menu is still shown; the load to Day1 comes within the next two
        // seconds.
        Play("go", "wait 1");
        Assert.Equal("Menu", SceneManager.current);
        Play("wait 2");
        Assert.Equal("Day1", SceneManager.current);
    }

    [Fact]
    public void TitleStaysTwoSecondsThenFadesAndLoadsNextSceneWhateverTheArgument()
    {
        Begin();
        var title = Engine.Find<Day>();
        Play("wait 1.9");
        Assert.Equal(1, title.i.color.a);
        Play("wait 1");
        Assert.True(title.i.color.a < 1 && title.t.color.a < 1);
        // Asks for Menu, yet the test expects the next frame to load Day1 again with a new title,
        // because the title loads its own nextScene.
        title.LoadScene("Menu");
        Engine.Frame();
        Assert.Equal("Day1", SceneManager.current);
        Assert.NotSame(title, Engine.Find<Day>());
    }

    [Fact]
    public void PromptShowsForAnInteractiableOnlyAndHidesOnEmptySpace()
    {
        Begin();
        var prompt = Engine.Find<Boy>().e;
        Play("look PillBottle");
        Assert.True(prompt.gameObject.activeSelf);
        Assert.Equal("Take a pill", prompt.text);
        Play("look Thing");
        Assert.False(prompt.gameObject.activeSelf);
        // An empty look points the camera at the sky, where no ray hit hides the prompt that the
        // Toilet had shown.
        Play("look Toilet", "look");
        Assert.False(prompt.gameObject.activeSelf);
    }

    [Fact]
    public void EPlaysTheSoundOfEachSoundObject()
    {
        Begin();
        foreach (var name in new[] { "Bathtub", "Closet", "Toilet", "CerealBox", "PetBowl" })
        {
            Play("look " + name, "e");
            Assert.True(Get<AudioSource>(name).isPlaying, name);
        }
    }

    [Fact]
    public void EOpensThenClosesTheDoorAndTakesFoodAndKeys()
    {
        Begin();
        Play("look Door", "e");
        Assert.Equal(90, Get<Transform>("Door").eulerAngles.y);
        Play("e");
        Assert.Equal(0, Get<Transform>("Door").eulerAngles.y);
        Play("look Food", "e", "look Keys", "e");
        Assert.True(Get<AudioSource>("Plate").isPlaying);
        Assert.False(Get<Transform>("Food").gameObject.activeSelf);
        Assert.True(Get<Keys>("Keys").got);
        Assert.False(Get<Transform>("Keys").gameObject.activeSelf);
    }

    [Fact]
    public void EOnThePillBottleTakesOnePillUntilItIsEmpty()
    {
        Begin();
        Play("look PillBottle", "e");
        Assert.Equal(13, PillBottle.pills);
        Assert.Equal(1, Engine.Find<Boy>().currentPills);
        Assert.Equal(1, Boy.totalPills);
        Assert.True(Get<AudioSource>("PillBottle").isPlaying);
        // Empties the bottle directly. A further e then takes nothing and leaves the totals as
        // they were.
        PillBottle.pills = 0;
        Play("e");
        Assert.Equal(0, PillBottle.pills);
        Assert.Equal(1, Boy.totalPills);
    }

    [Theory]
    [InlineData(false, 1)]
    [InlineData(true, 0)]
    public void FinalDoorWithTheKeysEndsTheDayAndCountsAStarvedPet(bool feed, int starved)
    {
        Begin();
        if (feed) Play("look PetBowl", "e");
        // With the keys not yet taken, the final door leaves the day at 1.
        Play("look FinalDoor", "e");
        Assert.Equal(1, Shit.day);
        var house = Engine.Find<Day1>();
        Play("look Keys", "e", "look FinalDoor", "e");
        Assert.Equal(2, Shit.day);
        Assert.Equal(starved, Shit.daysStarvePet);
        Assert.NotSame(house, Engine.Find<Day1>());
    }

    [Fact]
    public void PetBowlShowsTheChewedMeshAfterAStarvedDay()
    {
        Begin();
        // About five frames, so the bowl's Start has run before its mesh is compared.
        Play("wait .1");
        var bowl = Engine.Find<PetBowl>();
        Assert.NotSame(bowl.chewed, bowl.GetComponent<MeshFilter>().mesh);
        Shit.daysStarvePet = 1;
        SceneManager.LoadScene("Day1");
        Play("wait .1");
        bowl = Engine.Find<PetBowl>();
        Assert.Same(bowl.chewed, bowl.GetComponent<MeshFilter>().mesh);
    }

    [Fact]
    public void ClickCarriesTheChairTowardTheHoldPointAndClickDropsIt()
    {
        Begin();
        var chair = Get<Rigidbody>("Chair");
        Play("look Chair", "click");
        Assert.False(chair.useGravity);
        Play("wait 1");
        Assert.InRange(chair.transform.position.z, -.6f, -.4f);
        Play("click");
        Assert.True(chair.useGravity);
        var dropped = chair.transform.position;
        Play("wait 1");
        // The stub Rigidbody has no physics, so a dropped chair stays where it was let go.
        Assert.Equal(dropped, chair.transform.position);
    }

    [Theory]
    [InlineData(0, 1, false, false, false, false)]
    [InlineData(2, 1, true, false, false, false)]
    [InlineData(4, 1, true, true, false, false)]
    [InlineData(0, 2, false, false, true, false)]
    [InlineData(0, 3, false, false, true, true)]
    [InlineData(2, 3, false, false, true, false)]
    public void PillEffectsFollowTotalPillsAgainstTheDay(int pills, int day, bool blur, bool drunk, bool shake, bool jerk)
    {
        Begin();
        Boy.totalPills = pills;
        Shit.day = day;
        // Exactly one frame, in which the boy's Start and Update first run with these values.
        Play("wait 0");
        var boy = Engine.Find<Boy>();
        Assert.Equal((blur, drunk, shake, jerk), (boy.blur, boy.drunk, boy.shake, boy.jerk));
        Assert.Equal(blur, Camera.main.GetComponent<Blur>().enabled);
        Assert.Equal(drunk, Camera.main.GetComponent<Twirl>().enabled);
    }

    [Fact]
    public void IdleTiltsTheCameraAndLocksTheControllerUntilInput()
    {
        Begin();
        var controller = Engine.Find<RigidbodyFirstPersonController>();
        // Looking at Thing is the last input. After .9 seconds the controller is still on; after
        // another second idle it is off and the camera has tilted down between 1 and 60 degrees.
        Play("look Thing", "wait .9");
        Assert.True(controller.enabled);
        Play("wait 1");
        Assert.False(controller.enabled);
        Assert.InRange(Camera.main.transform.eulerAngles.x, 1, 60);
        Play("click");
        Assert.True(controller.enabled);
    }

    [Fact]
    public void TimerIsDoneFromItsLengthOnUntilReset()
    {
        // Sets the stub clock directly: a two-second timer made at 5 is done from 7, and Reset at
        // 7 makes it done again from 9.
        Time.time = 5;
        var timer = new Timer(2);
        Time.time = 6.9f;
        Assert.False(timer.Check());
        Time.time = 7;
        Assert.True(timer.Check());
        timer.Reset();
        Assert.False(timer.Check());
        Time.time = 9;
        Assert.True(timer.Check());
    }
}
