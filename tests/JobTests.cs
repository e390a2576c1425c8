/*
 * Drives the game by text actions such as "play", "crash" or "wait 2.1" and checks the shared
 * engine state the scripts leave behind: stored preferences, Time.timeScale, which objects are
 * shown, UI texts, the current scene and the lines printed to the console. All of that state is
 * static (PlayerPrefs, Time, ScoreSystem.score, GameObject.all), so the assembly attribute runs
 * the tests one at a time. Each test gets fresh console capture and emptied preferences from the
 * constructor, while timeScale is put back to 1 by building a Game, as the load test shows.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the example in the menu with no stored preferences, and plays it by its actions.
/// </summary>
public class JobTests
{
    /// <summary>
    /// Board names in garage order: a stored "board" of 1 selects "norm" and 15 selects "fight", as
    /// the wrap test checks, so filtering this list by Shown names the one visible board.
    /// </summary>
    static readonly string[] boards = { "norm", "japan", "tiger", "bowie", "mouth", "hover", "rainbow", "england", "owl", "skull", "usa", "hipster", "mexi", "girls", "fight" };

    /// <summary>
    /// The key that each of Game.prompts reads, in the same order.
    /// </summary>
    static readonly string[] keys = { "japan", "tiger", "tiger", "bowie", "mouth", "hoverboard", "rainbow", "rainbow", "england", "owl", "skull", "skull", "murica", "hipster", "mexi", "girls", "fight" };

    /// <summary>
    /// Receives all console output from the constructor on, so the sound lines and logs of one test
    /// can be counted.
    /// </summary>
    readonly StringWriter output = new StringWriter();
    readonly Game game;

    public JobTests()
    {
        // Redirected before the Game is built, so lines printed while it starts up are caught too.
        Console.SetOut(output);
        // A path that does not exist empties the static preferences left by the previous test and
        // loads nothing.
        PlayerPrefs.Load("no playerprefs here");
        game = new Game();
        // One frame runs before any action, which is what lets the high-score test read the menu
        // label with no action first.
        game.Frame();
    }

    /// <summary>
    /// Each line is one action handed to game.Do in order; a wait carries its seconds, as in "wait
    /// 2.1".
    /// </summary>
    void Do(params string[] lines)
    {
        foreach (var line in lines) game.Do(line);
    }

    int Printed(string line)
    {
        // Counts whole lines equal to the argument, so a search for "sound: step" would not match
        // "sound: step on ground"; the no-footstep test checks the raw text for that prefix
        // instead.
        return output.ToString().Split(Environment.NewLine).Count(printed => printed == line);
    }

    static bool Shown(string name)
    {
        // Reads activeSelf only, the flag that SetActive sets, not the renderer.
        return Game.Find(name).activeSelf;
    }

    static Rigidbody Rider()
    {
        return Game.Find("rider").transform.rigidbody;
    }

    static string Text(string name)
    {
        return ((Text) Game.Find(name).GetComponent(typeof (Text))).text;
    }

    /// <summary>
    /// From the starting board 1, one "next" stores 2 and shows "2/15", and truck_score.score holds
    /// the same 2; after a run that ends in "change", the stored board and label are unchanged.
    /// </summary>
    [Fact]
    public void Garage_buttons_step_the_board_and_show_it()
    {
        Do("next");
        Assert.Equal(1, Printed("sound: click"));
        Assert.Equal(2, truck_score.score);
        Assert.Equal(2, PlayerPrefs.GetInt("board"));
        Assert.Equal("2/15", Text("garage"));
        Assert.Equal(new[] { "japan" }, boards.Where(Shown));
        Do("play", "crash", "wait 2.1", "change");
        Assert.Equal("2/15", Text("garage"));
        Assert.Equal(2, PlayerPrefs.GetInt("board"));
    }

    [Fact]
    public void The_board_wraps_both_ways_and_only_the_stored_one_shows()
    {
        // From 1, "prev" wraps to 15 and "next" from 15 wraps to 1; each 0.02 wait is one frame at
        // timeScale 1, which lets the shown board follow the stored value.
        Do("prev", "wait 0.02");
        Assert.Equal(15, PlayerPrefs.GetInt("board"));
        Assert.Equal("15/15", Text("garage"));
        Assert.Equal(new[] { "fight" }, boards.Where(Shown));
        Do("next", "wait 0.02");
        Assert.Equal(1, PlayerPrefs.GetInt("board"));
        Assert.Equal("1/15", Text("garage"));
        Assert.Equal(new[] { "norm" }, boards.Where(Shown));
    }

    [Fact]
    public void Each_prompt_shows_while_its_key_is_0_and_hides_at_1()
    {
        // keys[i] pairs with Game.prompts[i]; "tiger", "rainbow" and "skull" appear twice, so each
        // key is put back to 0 before the next index, or a later prompt reading the same key would
        // start hidden.
        for (int i = 0; i < keys.Length; i++)
        {
            string prompt = Game.prompts[i].Name + " watch_ad";
            Assert.True(Shown(prompt), prompt);
            PlayerPrefs.SetInt(keys[i], 1);
            Do("wait 0.02");
            Assert.False(Shown(prompt), prompt);
            PlayerPrefs.SetInt(keys[i], 0);
            Do("wait 0.02");
            Assert.True(Shown(prompt), prompt);
        }
    }

    [Fact]
    public void A_prompt_stays_as_it_is_for_another_value()
    {
        // Only 1 and 0 change a prompt: 2 leaves it shown at first, and once 1 has hidden it, 2
        // leaves it hidden.
        PlayerPrefs.SetInt("bowie", 2);
        Do("wait 0.02");
        Assert.True(Shown("bowie_q watch_ad"));
        PlayerPrefs.SetInt("bowie", 1);
        Do("wait 0.02");
        PlayerPrefs.SetInt("bowie", 2);
        Do("wait 0.02");
        Assert.False(Shown("bowie_q watch_ad"));
    }

    [Fact]
    public void Play_goes_through_the_load_scene_to_play()
    {
        // timeScale is left at 0 here, and the new Game alone puts it back to 1 before "play"
        // loads the play scene and prints "Loading complete" once.
        Time.timeScale = 0;
        var started = new Game();
        Assert.Equal(1, Time.timeScale);
        started.Do("play");
        Assert.Equal(1, Printed("Loading complete"));
        Assert.Equal("play", started.scene);
    }

    [Fact]
    public void A_pickup_plays_hides_and_scores()
    {
        Do("play", "pickup");
        var pickup = Game.Find("pickup");
        Assert.Equal(1, Printed("sound: pickup"));
        // With no stored preferences the run starts at 0, so one pickup makes both the score and
        // the stored high score 1.
        Assert.False(pickup.collider.enabled || pickup.renderer.enabled || Shown("cub1") || Shown("cub2"));
        Assert.Equal(1, ScoreSystem.score);
        Assert.Equal(1, PlayerPrefs.GetInt("highscore"));
    }

    [Fact]
    public void A_pickup_scores_once_while_hidden_and_comes_back_after_25_seconds()
    {
        // The second touch comes while the pickup is off and adds nothing; 24.9 seconds falls
        // short of the 25-second return, and 0.2 more (25.1) passes it.
        Do("play", "pickup", "pickup", "wait 24.9");
        var pickup = Game.Find("pickup");
        Assert.Equal(1, ScoreSystem.score);
        Assert.False(pickup.renderer.enabled);
        Do("wait 0.2");
        Assert.True(pickup.collider.enabled && pickup.renderer.enabled && Shown("cub1") && Shown("cub2"));
        Do("pickup");
        Assert.Equal(2, ScoreSystem.score);
    }

    [Fact]
    public void Each_run_counts_from_0_and_the_best_is_kept()
    {
        // A stored best of 1 rises to 2 after two pickups 25 seconds apart; "replay" starts a new
        // run at 0, and its one pickup (1) leaves the stored 2, since ScoreSystem.Update writes
        // only a higher score.
        PlayerPrefs.SetInt("highscore", 1);
        Do("play", "pickup", "wait 25", "pickup");
        Assert.Equal(2, PlayerPrefs.GetInt("highscore"));
        Do("crash", "wait 2.1", "replay");
        Assert.Equal(0, ScoreSystem.score);
        Do("pickup");
        Assert.Equal(2, PlayerPrefs.GetInt("highscore"));
    }

    [Fact]
    public void The_high_score_shows_in_menu_and_play()
    {
        Assert.Equal("HIGHSCORE: 0", Text("highscore"));
        PlayerPrefs.SetInt("highscore", 7);
        Do("play");
        Assert.Equal("HIGHSCORE: 7", Text("highscore"));
    }

    [Fact]
    public void A_crash_stops_the_run_after_2_seconds_and_the_buttons_replay_or_leave()
    {
        // The crash hides left and right at once; game over and timeScale 0 come after 1.9 but by
        // 2.1 seconds, and "replay" sets timeScale back to 1.
        Do("play", "crash");
        Assert.False(Shown("left") || Shown("right"));
        Assert.True(Shown("cam") && Shown("red"));
        Do("wait 1.9");
        Assert.Equal(1, Time.timeScale);
        Assert.False(Shown("game over"));
        Do("wait 0.2");
        Assert.Equal(0, Time.timeScale);
        Assert.True(Shown("game over"));
        Do("replay");
        Assert.Equal("play", game.scene);
        Assert.Equal(1, Time.timeScale);
        Do("crash", "wait 2.1", "change");
        Assert.Equal("menu", game.scene);
    }

    [Fact]
    public void A_grind_holds_the_rider_on_the_rail_and_sparks()
    {
        Do("play", "grind");
        // Y and Z positions and all rotation are frozen, so the rider can move only along X on the
        // rail.
        Assert.Equal(RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotation, Rider().constraints);
        Assert.True(Shown("sparks"));
        Time.timeScale = 0.5f;
        Do("wait 1");
        Assert.Equal(RigidbodyConstraints.None, Rider().constraints);
        Assert.Equal(1, Time.timeScale);
        Do("wait 1.6");
        Assert.False(Shown("sparks"));
    }

    [Fact]
    public void Scripts_ignore_tags_they_do_not_name()
    {
        // Each pair has the wrong toucher for its target, and none of them freezes the rider,
        // slows time, scores or hides the pickup.
        Do("play");
        game.Touch(Game.Find("board"), Game.Find("rail"));
        game.Touch(Game.Find("board"), Game.Find("edge"));
        game.Touch(Game.Find("rider"), Game.Find("pickup"));
        Assert.Equal(RigidbodyConstraints.None, Rider().constraints);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(0, ScoreSystem.score);
        Assert.True(Game.Find("pickup").renderer.enabled);
    }

    [Fact]
    public void An_edge_holds_turns_and_frees_the_rider()
    {
        // An edge freezes X and Z, sets angular drag 0.25, slows time to 0.7 and disables its own
        // collider; slow time lasts past 0.8 but not 1.1 seconds, by when the rider has turned 180
        // about Y, and by 2.1 the constraints are cleared and the drag is 0, not the 0.05 default.
        Do("play", "edge");
        Assert.Equal(RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotation, Rider().constraints);
        Assert.Equal(0.25f, Rider().angularDrag);
        Assert.Equal(0.7f, Time.timeScale);
        Assert.False(Game.Find("edge").collider.enabled);
        Do("wait 0.8");
        Assert.Equal(0.7f, Time.timeScale);
        Do("wait 0.3");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(180, Rider().transform.eulerAngles.y);
        Do("wait 1");
        Assert.Equal(RigidbodyConstraints.None, Rider().constraints);
        Assert.Equal(0, Rider().angularDrag);
    }

    [Fact]
    public void An_edge_catches_again_only_after_its_cooldown()
    {
        // Three seconds after the first catch the edge is still cooling down, so timeScale stays
        // 1; after 3.5 more (6.5 in all) it catches again.
        Do("play", "edge", "wait 3", "edge");
        Assert.Equal(1, Time.timeScale);
        Do("wait 3.5", "edge");
        Assert.Equal(0.7f, Time.timeScale);
    }

    [Fact]
    public void Footsteps_play_from_the_surface_below_every_0_6_seconds()
    {
        // Each footstep line names the surface below the rider, so ground and water give different
        // lines.
        Do("play");
        Assert.Equal(2, AudioListener.volume);
        Do("ride ground", "wait 1.2", "ride water", "wait 0.6");
        Assert.Equal(1, Printed("sound: step on ground"));
        Assert.Equal(1, Printed("sound: step in water"));
    }

    [Fact]
    public void No_footstep_when_still_or_over_another_tag()
    {
        // Neither standing still nor riding over the pickup tag prints any step.
        Do("play", "wait 1.2", "ride pickup", "wait 1.2");
        Assert.DoesNotContain("sound: step", output.ToString());
    }

    [Fact]
    public void The_cursor_is_hidden_while_playing()
    {
        // Setting showCursor back to true after play checks that it is hidden again within one
        // frame, not once at the start.
        Do("play");
        Screen.showCursor = true;
        Do("wait 0.02");
        Assert.False(Screen.showCursor);
    }
}
