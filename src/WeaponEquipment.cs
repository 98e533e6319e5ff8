/*
 * Copies ownership flags from PlayerPrefs onto the WeaponBehavior of each weapon object on every
 * frame, so values saved elsewhere take effect without a restart. Each referenced object must
 * carry a WeaponBehavior component.
 */
using UnityEngine;

public class WeaponEquipment : MonoBehaviour
{
    public GameObject pistol;
    public GameObject shortgun;
    public GameObject mp5;
    public GameObject ak47;
    public GameObject p4;
    public GameObject sniper;
    public GameObject m8;
	
	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        // Only a stored value of exactly 1 grants the weapon. A missing key reads as 0, and any
        // other value sets haveWeapon back to false, so the flag can also be revoked by changing
        // the saved value.
        if (PlayerPrefs.GetInt("ShortGun") == 1)
        {
            shortgun.GetComponent<WeaponBehavior>().haveWeapon = true;
        }
        else
        {
            shortgun.GetComponent<WeaponBehavior>().haveWeapon = false;
        }

        if (PlayerPrefs.GetInt("MP5") == 1)
        {
            mp5.GetComponent<WeaponBehavior>().haveWeapon = true;
        }
        else
        {
            mp5.GetComponent<WeaponBehavior>().haveWeapon = false;
        }
        if (PlayerPrefs.GetInt("AK47") == 1)
        {
            ak47.GetComponent<WeaponBehavior>().haveWeapon = true;
        }
        else
        {
            ak47.GetComponent<WeaponBehavior>().haveWeapon = false;
        }

        if (PlayerPrefs.GetInt("P4") == 1)
        {
            p4.GetComponent<WeaponBehavior>().haveWeapon = true;
        }
        else
        {
            p4.GetComponent<WeaponBehavior>().haveWeapon = false;
        }
        if (PlayerPrefs.GetInt("Sniper") == 1)
        {
            sniper.GetComponent<WeaponBehavior>().haveWeapon = true;
        }
        else
        {
            sniper.GetComponent<WeaponBehavior>().haveWeapon = false;
            
        }
        if (PlayerPrefs.GetInt("M9") == 1)
        {
            m8.GetComponent<WeaponBehavior>().haveWeapon = true;
        }
        else
        {
            m8.GetComponent<WeaponBehavior>().haveWeapon = false;
        }
	}
}
