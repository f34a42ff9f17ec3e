/*
 * Runs the game scripts against a fresh Scene for each test and reads results from labels, saved
 * preferences and the console, which the constructor redirects into a buffer so logged sounds, ads
 * and reports can be searched. Each test first sets the preference keys it relies on, because the
 * file keeps them between tests. Parallel runs are off because Engine's frame counter, behaviour
 * list and timers are static and Console output is shared by the whole process.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    readonly Scene scene = new Scene();
    readonly StringWriter log = new StringWriter();

    public GameTests() => Console.SetOut(log);

    [Fact]
    public void RoadBuildsItselfAndPausesOver30Blocks()
    {
        Engine.Run(1);
        int blocks = scene.Road.parent.childCount;
        Assert.InRange(blocks, 10, 12);
        // Each block moves CurrentPos one step down x, so x equals -1 minus the block count, for
        // example -12 after 11 blocks.
        Assert.Equal(-1f - blocks, scene.Road.CurrentPos.x);
        Engine.Run(5);
        // At roughly ten blocks a second, five more seconds would add about fifty, so 31 shows
        // that spawning stops once the count passes 30.
        Assert.Equal(31, scene.Road.parent.childCount);
    }

    [Fact]
    public void RoadSpawnStepsByKind()
    {
        var road = scene.Road;
        float[] offsets = { road.y1, road.y2, road.y3, road.y4 };
        for (int n = 0; n < 20; n++)
        {
            var before = road.CurrentPos;
            // Calling Start directly spawns exactly one block per call, as the final count of 20
            // confirms.
            road.Start();
            Assert.Equal(before + new Vector3(-1, offsets[road.rand], 0), road.CurrentPos);
            // The chosen block's coin is on only when randcoin is 0.
            Assert.Equal(road.randcoin == 0, road.Coins[road.rand].activeSelf);
        }
        Assert.Equal(20, road.parent.childCount);
    }

    [Fact]
    public void ScoreCountsTapsReportsAndSavesBest()
    {
        PlayerPrefs.SetInt("Highscore", 0);
        for (int n = 0; n < 10; n++)
        {
            scene.Score.Onclick();
        }
        Assert.Equal("10", scene.Score.Scoretext.text);
        Assert.Equal("10", scene.Score.deathScore.text);
        Assert.Equal("10", scene.Score.HScoretext.text);
        Assert.Equal(10, PlayerPrefs.GetInt("Highscore"));
        Assert.Contains("Achievement YOUR_ACHIEVEMENT_ID_1", log.ToString());
        Assert.Contains("Score 10 sent to YOUR_LEADERBOARD_ID", log.ToString());
        PlayerPrefs.SetInt("Highscore", 42);
        // Deactivating sends OnDisable, and the label is then expected to show the saved best, 42,
        // rather than this run's 10.
        scene.Score.gameObject.SetActive(false);
        Assert.Equal("42", scene.Score.HScoretext.text);
    }

    [Fact]
    public void ScoreAchievementOnlyAtThresholdAndBestNotLowered()
    {
        PlayerPrefs.SetInt("Highscore", 100);
        for (int n = 0; n < 9; n++)
        {
            scene.Score.Onclick();
        }
        Assert.DoesNotContain("Achievement", log.ToString());
        scene.Score.Onclick();
        scene.Score.Onclick();
        // Splitting on the text gives two parts only when it occurs once, so the achievement fires
        // at the tenth tap and not again at the eleventh.
        Assert.Equal(2, log.ToString().Split("Achievement YOUR_ACHIEVEMENT_ID_1 at").Length);
        Assert.Equal(100, PlayerPrefs.GetInt("Highscore"));
        Assert.Null(scene.Score.HScoretext.text);
        Assert.DoesNotContain("sent to", log.ToString());
    }

    [Fact]
    public void DeathShowsPanelCountsLossesAndShowsAdOnThird()
    {
        // Two saved losses make this death the third, after which the counter is reset to 0 and
        // the ad panel appears.
        PlayerPrefs.SetInt("LoadRek", 2);
        scene.Death.OnTriggerEnter(scene.Player);
        Assert.True(scene.Death.DeathPanell.activeSelf);
        Assert.Contains("LoseSound played", log.ToString());
        Assert.Equal(0, PlayerPrefs.GetInt("LoadRek"));
        Assert.True(scene.Death.RekPanel.activeSelf);
        Assert.DoesNotContain("shown", log.ToString());
        // One frame lets the stub's ad load complete, and the loaded ad is then shown.
        Engine.Run(0.02f);
        Assert.Contains("Ad YOUR_AD_UNIT_ID shown", log.ToString());
        // The panel stays up through 3.92 seconds after the death and is gone by 4.02.
        Engine.Run(3.9f);
        Assert.True(scene.Death.RekPanel.activeSelf);
        Engine.Run(0.1f);
        Assert.False(scene.Death.RekPanel.activeSelf);
    }

    [Fact]
    public void DeathIgnoresOthersAndShowsNoAdBeforeThirdLoss()
    {
        PlayerPrefs.SetInt("LoadRek", 0);
        // A collider added to the untagged Road object serves as anything that is not the player.
        scene.Death.OnTriggerEnter(scene.Road.gameObject.AddComponent<Collider>());
        Assert.False(scene.Death.DeathPanell.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("LoadRek"));
        scene.Death.OnTriggerEnter(scene.Player);
        scene.Death.OnTriggerEnter(scene.Player);
        Engine.Run(0.1f);
        Assert.Equal(2, PlayerPrefs.GetInt("LoadRek"));
        Assert.False(scene.Death.RekPanel.activeSelf);
        Assert.DoesNotContain("shown", log.ToString());
    }

    [Fact]
    public void LockBuysSkinForFiftyCoins()
    {
        PlayerPrefs.SetInt("AllMoney", 120);
        PlayerPrefs.SetInt("NeGMoney", 0);
        PlayerPrefs.SetString("Lock1", "");
        PlayerPrefs.SetString("Lock2", "");
        // One frame lets the scripts refresh the money label from the saved 120.
        Engine.Run(0.02f);
        Assert.Equal("120", scene.Money.text);
        scene.Lock1.OnMouseDown();
        Assert.False(scene.Lock1.gameObject.activeSelf);
        Assert.Equal("70", scene.Money.text);
        Assert.Equal(70, PlayerPrefs.GetInt("AllMoney"));
        // NeGMoney adds up the coins spent, so 0 plus the 50-coin price gives 50.
        Assert.Equal(50, PlayerPrefs.GetInt("NeGMoney"));
        Assert.Equal("Open", PlayerPrefs.GetString("Lock1"));
        Assert.Contains("Achievement YOUR_ACHIEVEMENT_ID_8", log.ToString());
        PlayerPrefs.SetInt("NeGMoney", 2000);
        Engine.Run(0.02f);
        Assert.Contains("Achievement YOUR_ACHIEVEMENT_ID_10", log.ToString());
    }

    [Fact]
    public void LockWithTooFewCoinsStaysAndOpenLockStaysHidden()
    {
        // 49 is one coin short of the 50-coin price.
        PlayerPrefs.SetInt("AllMoney", 49);
        PlayerPrefs.SetInt("NeGMoney", 0);
        PlayerPrefs.SetString("Lock1", "");
        PlayerPrefs.SetString("Lock2", "Open");
        scene.Lock1.OnMouseDown();
        Engine.Run(0.02f);
        Assert.True(scene.Lock1.gameObject.activeSelf);
        Assert.Equal(49, PlayerPrefs.GetInt("AllMoney"));
        Assert.Equal("", PlayerPrefs.GetString("Lock1"));
        Assert.DoesNotContain("Achievement", log.ToString());
        // A lock saved as Open hides itself during the frame run above.
        Assert.False(scene.Lock2.gameObject.activeSelf);
    }

    [Fact]
    public void ColourClickPaintsAndSavesThenMCubeRules()
    {
        PlayerPrefs.SetString("Color", "");
        scene.Red.OnMouseDown();
        Assert.Equal("Red", scene.SCube.material.name);
        Assert.Equal("Red", PlayerPrefs.GetString("Color"));
        // One frame later, SCube is expected to be White again.
        Engine.Run(0.02f);
        Assert.Equal("White", scene.SCube.material.name);
    }

    [Fact]
    public void BackShowsMenuHidesShopAndClicks()
    {
        scene.ShopMoney.BackTomenu();
        Assert.True(scene.ShopMoney.Menu.activeSelf);
        Assert.False(scene.ShopMoney.Shop.activeSelf);
        Assert.Contains("ButtonSound played", log.ToString());
    }
}
