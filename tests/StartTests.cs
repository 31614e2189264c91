/*
 * Checks that launching with SoundOn saved as "False" equips the M1911, shows $0 cash, hides sound
 * button 0 and shows buttons 1 and 2.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StartTests
{
    [Fact]
    public void LaunchGrantsTheM1911AndSetsTheSoundButtonsFromTheSaves()
    {
        Play.Load(0, () => PlayerPrefs.SetString("SoundOn", "False"));

        Assert.Equal(1, PlayerPrefs.GetInt("equippedM1911"));
        Assert.Equal("$0", Play.Find("totalGameCash").GetComponent<Text>().text);
        Assert.False(Play.Shown("soundMusicBtns[0]"));
        Assert.True(Play.Shown("soundMusicBtns[2]"));
        Assert.True(Play.Shown("soundMusicBtns[1]"));
        // The test stores only SoundOn, so this checks MusicOn after launch.
        Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
    }
}
