/*
 * Checks that the balance reaches PlayerPrefs.txt on the eleventh frame after loading, not sooner.
 */
using System.IO;
using GameCore;
using UnityEngine;
using Xunit;

public class BaseControllerTests : SceneTest {
    [Fact]
    public void SavesPlayerPrefsFiveSecondsAfterStart() {
        // The file is removed first so that one left by an earlier run can't pass the check.
        File.Delete("PlayerPrefs.txt");
        CoinEntity.Instance.coin = 4321;
        Load();
        Frames(10);
        Assert.False(File.Exists("PlayerPrefs.txt"));
        Frames(1);
        Assert.Contains("coin=4321", File.ReadAllLines("PlayerPrefs.txt"));
    }
}
