using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Mutes or unmutes the game volume.
/// </summary>
public class MuteUnmute : MonoBehaviour {
    private bool muted = false;                     //Bool
    public Sprite mutedsprt;                        //Sprite
    public Sprite unmutedsprt;                      //Sprite
    public Image buttonImage;                       //UI image
    
    public void Awake()
    {
        RecheckMute();
    }
    /// <summary>
    /// Assigns the saved mute bool to the current mute bool.
    /// Check the state of the mute button.
    /// Mutes or unmutes the game.
    /// </summary>
    public void RecheckMute()
    {
        // A missing "muted" key counts as unmuted.
        muted = (PlayerPrefs.GetInt("muted", 0) == 1 ? true : false);
        if (muted) {
            buttonImage.sprite = mutedsprt;
        }
        else {
            buttonImage.sprite = unmutedsprt;
        }
        // AudioListener.pause stops all audio; the saved value is applied at Awake.
        AudioListener.pause = muted;
    }
    /// <summary>
    /// Pushes the button and gets whether the volume should become muted or unmuted.
    /// Mutes or unmutes the game.
    /// Saves the mute bool.
    /// </summary>
    public void Mute_Unmute()
    {
        muted = !muted;
        AudioListener.pause = muted;
        // The new state is saved right away so that RecheckMute restores it later.
        PlayerPrefs.SetInt("muted", muted ? 1 : 0);

        if (muted) {
            buttonImage.sprite = mutedsprt;
        }
        else {
            buttonImage.sprite = unmutedsprt;
        }
    }
}
