/*
 * Keeps a sound setting in PlayerPrefs key "s" (1 means sound on, 0 muted) and applies it to
 * MasterAudio on Awake. menuSwitch shows or hides the button through TurnOn, and clicks toggle the
 * setting only while it is shown.
 */
using UnityEngine;

public class soundSwitch : MonoBehaviour {
    bool stateOn;
    tk2dSprite sprite;
    bool clickable;
    void Awake()
    {
        sprite = GetComponent<tk2dSprite>();
        // A first run with no saved key defaults to sound on.
        if (!PlayerPrefs.HasKey("s"))
        {
            PlayerPrefs.SetInt("s", 1);
        }
        if (PlayerPrefs.GetInt("s") == 1)
        {
            DarkTonic.MasterAudio.MasterAudio.UnmuteEverything();
        }
        else
        {
            DarkTonic.MasterAudio.MasterAudio.MuteEverything();
        }
    }

     public  void TurnOn(bool b)
    {
        if (b)
        {
            // Alpha 255 marks sound on and 90 muted; hidden uses alpha 0 and ignores clicks.
            if (PlayerPrefs.GetInt("s") == 1)
            {
                sprite.color = new Color32(110, 110, 110, 255);
                clickable = true;
            }
            else
            {
                sprite.color = new Color32(110, 110, 110, 90);
                clickable = true;
            }

        }
        else
        {
            sprite.color = new Color32(110, 110, 110, 0);
            clickable = false;
        }
    }
    void OnMouseDown()
    {
        // Clicks are ignored until TurnOn(true) has run, since clickable starts false.
        if (clickable)
        {
            if (PlayerPrefs.GetInt("s") == 1)
            {
                DarkTonic.MasterAudio.MasterAudio.MuteEverything();
                PlayerPrefs.SetInt("s", 0);
                sprite.color = new Color32(110, 110, 110, 90);

            }
            else
            {
                DarkTonic.MasterAudio.MasterAudio.UnmuteEverything();
                PlayerPrefs.SetInt("s", 1);
                sprite.color = new Color32(110, 110, 110, 255);
            }
        }
        

    }
}
