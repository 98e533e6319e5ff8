/*
 * Sets this object's AudioSource volume from a UISlider on every frame. The slider starts at the
 * volume saved under "CurVol", and the volume is saved again when the application quits.
 */
using UnityEngine;

public class VolumeControl : MonoBehaviour
{

    // Use this for initialization
    public UISlider Slider;
    void Start()
    {
        GetComponent<AudioSource>().Play();
        if (Slider)
        {
            // Defaults to 1, full volume, when nothing has been saved. Without a slider, the saved
            // volume is not loaded.
            GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("CurVol", 1);
            Slider.value = GetComponent<AudioSource>().volume;
        }
        else
        {
            Debug.Log("No Slider Dectected");
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (Slider)
        {
            // While a slider exists, it is the only source of the volume, because any other change
            // is overwritten here on the next frame.
            VolumControl(Slider.value);
        }
    }

    public void VolumControl(float volumControl)
    {
        GetComponent<AudioSource>().volume = volumControl;
     }

    //Save the current volume
    void OnApplicationQuit()
    {
        PlayerPrefs.SetFloat("CurVol", GetComponent<AudioSource>().volume);
        PlayerPrefs.Save();
    }
}
