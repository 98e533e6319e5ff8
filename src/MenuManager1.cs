/*
 * Runs a menu screen and a vehicle picker through two integer state fields. Button handlers set
 * the fields, and Update re-applies them on every frame. PanelNo picks which of four UIPanels
 * fades in through its TweenAlpha while the others fade out. VehicleNo picks which of five scene
 * vans is shown and whether its lock text and drive button appear, based on per-van PlayerPrefs
 * flags. Drive turns the shown van into the static ActiveVan number, and the mode handlers load
 * scenes by build index.
 */
using UnityEngine;

public class MenuManager1 : MonoBehaviour
{

    /// <summary>
    /// Menu, Modes, GaragePanel and EscapePanle must each carry a TweenAlpha, because Update
    /// fetches it on every frame and calls it unguarded.
    /// </summary>
    public UIPanel Menu;
    public UIPanel Modes;
    public UIPanel GaragePanel;
    public UIPanel EscapePanle;
    /// <summary>
    /// Rewritten on every frame with the selected van's name, its colour (green when unlocked, red
    /// when locked) and its unlock requirement.
    /// </summary>
    public UILabel LockDes;
    /// <summary>
    /// 0 and 2 show the main menu, 1 the modes panel, 3 the garage and 4 the escape panel; any
    /// other value leaves all tweens as they are.
    /// </summary>
    public int PanelNo;

    //For Vans
    public GameObject[] Vehicle;
    /// <summary>
    /// DriveVan1 is shown only when the selected van is unlocked, and Locked1 is shown only when it
    /// is locked, so exactly one of them is visible after each Update.
    /// </summary>
    public GameObject DriveVan1;
    public GameObject DriveIt;
    public GameObject Locked1;

    /// <summary>
    /// Index 0 to 4 into Vehicle; any other value leaves the vans and lock UI as they were last
    /// set.
    /// </summary>
    public int VehicleNo;

    /// <summary>
    /// 1-based van number (VehicleNo + 1); it is static, so it survives scene loads and can be read
    /// after a mode scene starts.
    /// </summary>
    public static int ActiveVan;
    int Adtogle;

    // Use this for initialization
    void Start()
    {
        Adtogle = 1;
        VehicleNo = 0;
        PanelNo = 0;
        // Replaces any array assigned in the Inspector, so the vans come only from the scene
        // lookup below.
        Vehicle = new GameObject[5];
        for (int i = 0; i < 5; i++)
        {
            // GameObject.Find returns only active objects, so Van1 to Van5 must be active when the
            // scene starts; a missing one leaves null here and the SetActive call then throws.
            Vehicle[i] = GameObject.Find("Van" + (i + 1));
            // All five start hidden; the first Update then shows Van1, because VehicleNo is 0.
            Vehicle[i].SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        // While Escape is held, PanelNo is forced to 4 on every frame, so the escape panel
        // overrides any button that changes PanelNo during those frames.
        if (Input.GetKey(KeyCode.Escape))
        {
            PanelNo = 4;
        }
        // The tween calls are repeated on every frame, not only when PanelNo changes.
        switch (PanelNo)
        {
            case 0:
                Menu.GetComponent<TweenAlpha>().PlayForward();
                Modes.GetComponent<TweenAlpha>().PlayReverse();
                GaragePanel.GetComponent<TweenAlpha>().PlayReverse();
                EscapePanle.GetComponent<TweenAlpha>().PlayReverse();
                break;
            case 1:
                Menu.GetComponent<TweenAlpha>().PlayReverse();
                Modes.GetComponent<TweenAlpha>().PlayForward();
                GaragePanel.GetComponent<TweenAlpha>().PlayReverse();
                EscapePanle.GetComponent<TweenAlpha>().PlayReverse();
                break;
            // Panel 2 fades the same panels as panel 0.
            case 2:
                Menu.GetComponent<TweenAlpha>().PlayForward();
                Modes.GetComponent<TweenAlpha>().PlayReverse();
                GaragePanel.GetComponent<TweenAlpha>().PlayReverse();
                EscapePanle.GetComponent<TweenAlpha>().PlayReverse();
                break;
            case 3:
                Menu.GetComponent<TweenAlpha>().PlayReverse();
                Modes.GetComponent<TweenAlpha>().PlayReverse();
                GaragePanel.GetComponent<TweenAlpha>().PlayForward();
                EscapePanle.GetComponent<TweenAlpha>().PlayReverse();
                break;
            case 4:
                Menu.GetComponent<TweenAlpha>().PlayReverse();
                Modes.GetComponent<TweenAlpha>().PlayReverse();
                GaragePanel.GetComponent<TweenAlpha>().PlayReverse();
                EscapePanle.GetComponent<TweenAlpha>().PlayForward();
                break;
            default:
                break;
        }

        switch (VehicleNo)
        {
            // The first van reads no flag, so it is always shown as unlocked and drivable.
            case 0:
                Vehicle[0].SetActive(true);
                Vehicle[1].SetActive(false);
                Vehicle[2].SetActive(false);
                Vehicle[3].SetActive(false);
                Vehicle[4].SetActive(false);

                DriveVan1.SetActive(true);
                LockDes.color = Color.green;
                LockDes.text = "      Land Rover \n \n  This Car is Unlocked and you\n can Play this Car as an    \n  adventage from Company...!\n \n";
                Locked1.SetActive(false);
                break;
            case 1:
                Vehicle[0].SetActive(false);
                Vehicle[1].SetActive(true);
                Vehicle[2].SetActive(false);
                Vehicle[3].SetActive(false);
                Vehicle[4].SetActive(false);
                // PlayerPrefs.GetInt returns 0 for a missing key, so the van stays locked until a
                // value of exactly 1 is stored under its key.
                if (PlayerPrefs.GetInt("Van2") == 1)
                {
                    LockDes.color = Color.green;
                    LockDes.text = "      Lincoln Navigator \n \n  Congratulations you have\n unlocked this car Now you can\n  Play this in Desert\n \n";
                    DriveVan1.SetActive(true);
                    Locked1.SetActive(false);
                }
                else
                {
                    LockDes.color = Color.red;
                    LockDes.text = "      Lincoln Navigator \n \n  This Car is locked and you\n can Play this Car by Completing\n  20 Chekpoints and 200 Scores!\n \n";
                    DriveVan1.SetActive(false);
                    Locked1.SetActive(true);
                }
                break;
            case 2:
                Vehicle[0].SetActive(false);
                Vehicle[1].SetActive(false);
                Vehicle[2].SetActive(true);
                Vehicle[3].SetActive(false);
                Vehicle[4].SetActive(false);
                if (PlayerPrefs.GetInt("Van3") == 1)
                {
                    LockDes.color = Color.green;
                    LockDes.text = "      Lincoln Car \n \n Congratulations you have\nunlocked this car Now you can \n Play this in Desert\n \n";
                    DriveVan1.SetActive(true);
                    Locked1.SetActive(false);
                }
                else
                {
                    LockDes.color = Color.red;
                    LockDes.text = "      Lincoln Car \n \n  This Car is locked and you\n can Play this Car by Completing\n  30 Chekpoints and 300 Scores!\n \n";
                    DriveVan1.SetActive(false);
                    Locked1.SetActive(true);
                }
                break;
            case 3:
                Vehicle[0].SetActive(false);
                Vehicle[1].SetActive(false);
                Vehicle[2].SetActive(false);
                Vehicle[3].SetActive(true);
                Vehicle[4].SetActive(false);
                if (PlayerPrefs.GetInt("Van4") == 1)
                {
                    LockDes.color = Color.green;
                    LockDes.text = "      Hummer Car \n \n Congratulations you have\nunlocked this car Now you can \n Play this in Desert\n \n";
                    DriveVan1.SetActive(true);
                    Locked1.SetActive(false);
                }
                else
                {
                    LockDes.color = Color.red;
                    LockDes.text = "      Hummer Car \n \n  This Car is locked and you\n can Play this Car by Completing\n  40 Chekpoints and 400 Scores!\n \n";
                    DriveVan1.SetActive(false);
                    Locked1.SetActive(true);
                }
                break;
            case 4:
                Vehicle[0].SetActive(false);
                Vehicle[1].SetActive(false);
                Vehicle[2].SetActive(false);
                Vehicle[3].SetActive(false);
                Vehicle[4].SetActive(true);
                if (PlayerPrefs.GetInt("Van5") == 1)
                {
                    LockDes.color = Color.green;
                    LockDes.text = "      Desert Jeep \n \n Congratulations you have\nunlocked this car Now you can \n Play this in Desert\n \n";
                    DriveVan1.SetActive(true);
                    Locked1.SetActive(false);
                }
                else
                {
                    LockDes.color = Color.red;
                    LockDes.text = "      Desert Jeep \n \n  This Car is locked and you\n can Play this Car by Completing\n  50 Chekpoints and 500 Scores!\n \n";
                    DriveVan1.SetActive(false);
                    Locked1.SetActive(true);
                }
                break;
            default:
                break;
        }
    }

    public void Drive()
    {
        // Moves to the mode selection panel on the next Update.
        PanelNo = 1;

        // Reads the activation set by the last Update, not VehicleNo directly. For example,
        // VehicleNo 2 activates Vehicle[2], which gives ActiveVan 3. If no van is active,
        // ActiveVan keeps its previous value.
        if (Vehicle[0].activeSelf)
            ActiveVan = 1;
        else if (Vehicle[1].activeSelf)
            ActiveVan = 2;
        else if (Vehicle[2].activeSelf)
            ActiveVan = 3;
        else if (Vehicle[3].activeSelf)
            ActiveVan = 4;
        else if (Vehicle[4].activeSelf)
            ActiveVan = 5;
    }
    public void FreeMode()
    {
        if (Adtogle == 1)
        {
        }
        // Loads the scene at build index 2; the other two modes load indices 3 and 4.
        Application.LoadLevel(2);
    }
    public void ChekpointMode()
    {
        Application.LoadLevel(3);
    }
    public void CircleMode()
    {
        Application.LoadLevel(4);
    }

    public void Garage()
    {
        if (Adtogle == 1)
        {
        }
        PanelNo = 3;
    }



    public void Music()
    {
    }

    public void Back()
    {
        // Returns to the main menu from any panel.
        if (PanelNo != 0)
            PanelNo = 0;
    }


    public void RateUs()
    {
        // Opens a store page through the platform's URL handler.
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.desertdrive");
    }

    public void MoreGames()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=ExampleStudio");
    }
    public void Yesbutton()
    {
        // Application.Quit has no effect inside the editor.
        Application.Quit();
    }

    /// <summary>
    /// VehicleOne to VehicleFive select indices 0 to 4; the change becomes visible on the next
    /// Update.
    /// </summary>
    public void VehicleOne()
    {
        VehicleNo = 0;
    }

    public void VehicleTwo()
    {
        VehicleNo = 1;
    }
    public void VehicleThree()
    {
        VehicleNo = 2;
    }
    public void VehicleFour()
    {
        VehicleNo = 3;
    }

    public void VehicleFive()
    {
        VehicleNo = 4;
    }
}
