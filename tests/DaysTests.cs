using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DaysTests : GameTest
{
    [Fact]
    public void MuteIsSavedAndRestoredOnTheNextStart()
    {
        Sprite mutedIcon = new Sprite { name = "muted" }, unmutedIcon = new Sprite { name = "unmuted" };
        MuteUnmute Button() => Make<MuteUnmute>("Mute", m =>
        {
            m.buttonImage = m.gameObject.AddComponent<Image>();
            m.mutedsprt = mutedIcon;
            m.unmutedsprt = unmutedIcon;
        });
        MuteUnmute first = Button();
        Assert.False(AudioListener.pause);

        first.Mute_Unmute();
        Assert.True(AudioListener.pause);
        Assert.Same(mutedIcon, first.buttonImage.sprite);
        Assert.Equal(1, PlayerPrefs.GetInt("muted"));

        AudioListener.pause = false;
        MuteUnmute next = Button();
        Assert.True(AudioListener.pause);
        Assert.Same(mutedIcon, next.buttonImage.sprite);
        next.Mute_Unmute();
        Assert.False(AudioListener.pause);
        Assert.Equal(0, PlayerPrefs.GetInt("muted"));
        NoErrors();
    }
}
