/*
 * Keeps two on/off settings, sound and music, as "True" or "False" strings in PlayerPrefs. It
 * mirrors both onto pairs of icon objects, and the music setting onto this object's AudioSource
 * volume. Start normalizes both keys, Update re-reads them on every frame, and the two toggle
 * methods flip and save them.
 */
using UnityEngine;

public class MusicManager : MonoBehaviour {

    public GameObject SoundOn;
    public GameObject SoundOff;
    public GameObject MusicOn;
    public GameObject MusicOff;

    void Start()
    {
        // Starts playing at full volume; the first Update mutes it if music is off.
        GetComponent<AudioSource>().Play();
        GetComponent<AudioSource>().volume = 1;
        // A missing key, or any value other than "False", is stored as "True". After this, the two
        // branches in each toggle method cover every stored value.
        if (PlayerPrefs.GetString("MusicOn") == "False")
        {
            PlayerPrefs.SetString("MusicOn", "False");
            PlayerPrefs.Save();
        }
        else
        {
            PlayerPrefs.SetString("MusicOn", "True");
            PlayerPrefs.Save();
        }

        if (PlayerPrefs.GetString("SoundOn") == "False")
        {
            PlayerPrefs.SetString("SoundOn", "False");
            PlayerPrefs.Save();
        }
        else
        {
            PlayerPrefs.SetString("SoundOn", "True");
            PlayerPrefs.Save();
        }
    }

    void Update () {

        // The sound setting only switches icons here; only the music setting changes this
        // AudioSource's volume.
        if (PlayerPrefs.GetString("SoundOn") == "True")
        {
            SoundOn.gameObject.SetActive(true);
            SoundOff.gameObject.SetActive(false);
        }
        else if (PlayerPrefs.GetString("SoundOn") == "False")
        {
            SoundOn.gameObject.SetActive(false);
            SoundOff.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetString("MusicOn") == "True")
        {
            MusicOn.gameObject.SetActive(true);
            MusicOff.gameObject.SetActive(false);
            GetComponent<AudioSource>().volume = 1;
        }
        else if (PlayerPrefs.GetString("MusicOn") == "False")
        {
            MusicOn.gameObject.SetActive(false);
            MusicOff.gameObject.SetActive(true);
            GetComponent<AudioSource>().volume = 0;

        }
    }

    public void SoundOnOff()
    {
        // Flips the setting and saves it at once; Update redraws the same icons on the next frame.
        if (PlayerPrefs.GetString("SoundOn") == "True")
        {
            SoundOn.gameObject.SetActive(false);
            SoundOff.gameObject.SetActive(true);
            PlayerPrefs.SetString("SoundOn", "False");
            PlayerPrefs.Save();
        }
        else if (PlayerPrefs.GetString("SoundOn") == "False")
        {
            SoundOn.gameObject.SetActive(true);
            SoundOff.gameObject.SetActive(false);
            PlayerPrefs.SetString("SoundOn", "True");
            PlayerPrefs.Save();
        }
    }

    public void MusicOnOff()
    {
        if (PlayerPrefs.GetString("MusicOn") == "True")
        {
            MusicOn.gameObject.SetActive(false);
            MusicOff.gameObject.SetActive(true);
            PlayerPrefs.SetString("MusicOn", "False");
            PlayerPrefs.Save();
        }
        else if (PlayerPrefs.GetString("MusicOn") == "False")
        {
            MusicOn.gameObject.SetActive(true);
            MusicOff.gameObject.SetActive(false);
            PlayerPrefs.SetString("MusicOn", "True");
            PlayerPrefs.Save();
        }
    }
}
