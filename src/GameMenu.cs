/*
 * Switches a Unity scene between menu screens and the play view only by setting GameObjects active
 * or inactive. Each screen handler either turns the menu camera and canvas on and cameraSide and
 * gameCanvas off, or does the reverse (StartGame and ResumeGame). It then shows one panel and
 * hides the others it handles, so the most recent call decides what is on screen. Only AboutMenu,
 * AhuiMenu and ErdeneMenu read the bool argument, using it to choose between the MainMenu and
 * ResumeMenu variants of their objects. changemodel and changemodel_white each leave one of six
 * objects visible per set, and cam_3d and cam_2d give cameraSide one of two fixed poses.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class GameMenu : MonoBehaviour
{
    /// <summary>
    /// Every Transform field in this class is used only to reach its gameObject and set it active
    /// or inactive, so any of them left unassigned in the Inspector throws when a handler that
    /// touches it runs.
    /// </summary>
    public Transform mainMenu;
    public Transform optionMenuSlider;
    public Transform optionMenuButton;
    public Transform resumeOption;
    public Transform setupOption;
    public Transform resumeMenu;
    /// <summary>
    /// SoundOn and SoundOff each hide the object they are named after and show the other, so after
    /// either call exactly one of soundon and soundoff is active.
    /// </summary>
    public Transform soundon;
    public Transform soundoff;
    public Transform about;
    public Transform ahui;
    public Transform erdene;

    //Білгэ хэрэгсэл мориуд
    public Transform noyon;
    public Transform hatan;
    public Transform tereg;
    public Transform mori;
    public Transform temee;
    public Transform huu;

    //Цагаан хэрэгсэл мориуд
    public Transform wnoyon;
    public Transform whatan;
    public Transform wtereg;
    public Transform wmori;
    public Transform wtemee;
    public Transform whuu;

    /// <summary>
    /// canvas is active on every menu screen and gameCanvas during play; each screen handler turns
    /// one on and the other off, so they are never both left active by these methods.
    /// </summary>
    public Canvas canvas;
    public Canvas gameCanvas;
    
    //Шатрын тоглолтын камер
    public Camera cameraSide;

    //Үндсэн цэс дээрх камер
    public Camera camera;

    /// <summary>
    /// cam_3d shows cam2d and hides cam3d, and cam_2d does the reverse, so the one left visible is
    /// the one that selects the other view.
    /// </summary>
    public Transform cam2d;
    public Transform cam3d;

    //Тоглоомын заавар дээрх айз ба дэнэ
    public Transform aboutMainMenu;
    public Transform aboutResumeMenu;

    //Тоглоомын заавар
    public Transform aboutMenu;

    //Айз удирдсан үед гарах харилцан яриа
    public Transform ahuiNoyonMainMenu;
    public Transform ahuiNoyonResumeMenu;
    public Transform ahuiHatanMainMenu;
    public Transform ahuiHatanResumeMenu;
    public Transform ahuiTeregMainMenu;
    public Transform ahuiTeregResumeMenu;
    public Transform ahuiMoriMainMenu;
    public Transform ahuiMoriResumeMenu;
    public Transform ahuiTemeeMainMenu;
    public Transform ahuiTemeeResumeMenu;
    public Transform ahuiHuuMainMenu;
    public Transform ahuiHuuResumeMenu;

    //Дэнэ удирдсан үед гарах харилцан яриа

    public Transform erdeneNoyonMainMenu;
    public Transform erdeneNoyonResumeMenu;
    public Transform erdeneHatanMainMenu;
    public Transform erdeneHatanResumeMenu;
    public Transform erdeneTeregMainMenu;
    public Transform erdeneTeregResumeMenu;
    public Transform erdeneMoriMainMenu;
    public Transform erdeneMoriResumeMenu;
    public Transform erdeneTemeeMainMenu;
    public Transform erdeneTemeeResumeMenu;
    public Transform erdeneHuuMainMenu;
    public Transform erdeneHuuResumeMenu;

    //Шатрын хэрэгсэл мориудын загвар солих хэсэг
    public void OptionMenu(bool clicked)
    {
        // Shows optionMenuSlider together with optionMenuButton and hides resumeOption and
        // setupOption. OptionMenu, ResumeOptionMenu and SetupOptionMenu each show the slider plus
        // exactly one of those three objects. clicked is not read.
        camera.gameObject.SetActive(true);
        cameraSide.gameObject.SetActive(false);
        canvas.gameObject.SetActive(true);
        optionMenuSlider.gameObject.SetActive(true);
        optionMenuButton.gameObject.SetActive(true);
        resumeOption.gameObject.SetActive(false);
        setupOption.gameObject.SetActive(false);
        resumeMenu.gameObject.SetActive(false);
        mainMenu.gameObject.SetActive(false);
        gameCanvas.gameObject.SetActive(false);
    }

    /// <summary>
    /// Same as OptionMenu except resumeOption is the one shown and optionMenuButton is hidden;
    /// clicked is not read.
    /// </summary>
    public void ResumeOptionMenu(bool clicked)
    {
        camera.gameObject.SetActive(true);
        cameraSide.gameObject.SetActive(false);
        canvas.gameObject.SetActive(true);
        optionMenuSlider.gameObject.SetActive(true);
        resumeOption.gameObject.SetActive(true);
        optionMenuButton.gameObject.SetActive(false);
        setupOption.gameObject.SetActive(false);
        resumeMenu.gameObject.SetActive(false);
        mainMenu.gameObject.SetActive(false);
        gameCanvas.gameObject.SetActive(false);
    }
   
    /// <summary>
    /// Only swaps which of soundon and soundoff is visible; nothing else is changed here. clicked
    /// is not read.
    /// </summary>
    public void SoundOn(bool clicked)
    {
        soundon.gameObject.SetActive(false);
        soundoff.gameObject.SetActive(true);
    }

    /// <summary>
    /// Mirror of SoundOn: shows soundon and hides soundoff.
    /// </summary>
    public void SoundOff(bool clicked)
    {
        soundon.gameObject.SetActive(true);
        soundoff.gameObject.SetActive(false);
    }

    /// <summary>
    /// Enables the scripts on cameraSide and moves it to the angled pose, then shows cam2d so the
    /// other view can be chosen next.
    /// </summary>
    public void cam_3d(bool clicked)
    {
        // GetComponents returns the MonoBehaviours on cameraSide's own GameObject, not on its
        // children. All of them are switched together, so any script added to that object later is
        // enabled here and disabled by cam_2d as well.
        MonoBehaviour[] scripts = cameraSide.GetComponents<MonoBehaviour>();

        foreach (MonoBehaviour script in scripts)
        {
            script.enabled = true;
        }

        // The rotation has only a pitch component: 50 degrees about x tilts the camera down while
        // it still faces +z, looking over the board from the -z side at a height of 8.37.
        cameraSide.transform.position = new Vector3(4.03f, 8.37f, -3.98f);
        cameraSide.transform.rotation = Quaternion.Euler(50, 0, 0);

        cam3d.gameObject.SetActive(false);
        cam2d.gameObject.SetActive(true);
    }

    /// <summary>
    /// Disables the scripts on cameraSide and moves it to a fixed top-down pose, then shows cam3d
    /// so the angled view can be restored.
    /// </summary>
    public void cam_2d(bool clicked)
    {
        MonoBehaviour[] scripts = cameraSide.GetComponents<MonoBehaviour>();

        // Scripts are disabled before the pose is set; once disabled, their Update calls stop
        // running, so those scripts no longer drive the camera away from the pose below.
        foreach (MonoBehaviour script in scripts)
        {
            script.enabled = false;
        }

        // Euler(90, 0, 0) points the camera straight down. It sits at x 4, z 4, 11 units up, so it
        // looks at the point (4, 0, 4).
        cameraSide.transform.position = new Vector3(4, 11, 4);
        cameraSide.transform.rotation = Quaternion.Euler(90, 0, 0);

        cam3d.gameObject.SetActive(true);
        cam2d.gameObject.SetActive(false);
    }

    public void SetupOptionMenu(bool clicked)
    {
        // Third option variant: shows optionMenuSlider with setupOption and hides resumeOption and
        // optionMenuButton. clicked is not read.
        camera.gameObject.SetActive(true);
        cameraSide.gameObject.SetActive(false);
        canvas.gameObject.SetActive(true);
        optionMenuSlider.gameObject.SetActive(true);
        setupOption.gameObject.SetActive(true);
        resumeOption.gameObject.SetActive(false);
        optionMenuButton.gameObject.SetActive(false);
        resumeMenu.gameObject.SetActive(false);
        mainMenu.gameObject.SetActive(false);
        gameCanvas.gameObject.SetActive(false);
    }

    public void MainMenu(bool clicked)
    {
        // Shows mainMenu on the menu camera and canvas, and hides resumeMenu, optionMenuSlider,
        // optionMenuButton, gameCanvas and the three help panels about, ahui and erdene. clicked
        // is not read.
        camera.gameObject.SetActive(true);
        cameraSide.gameObject.SetActive(false);
        canvas.gameObject.SetActive(true);
        mainMenu.gameObject.SetActive(true);
        resumeMenu.gameObject.SetActive(false);
        optionMenuSlider.gameObject.SetActive(false);
        optionMenuButton.gameObject.SetActive(false);
        gameCanvas.gameObject.SetActive(false);
        about.gameObject.SetActive(false);
        ahui.gameObject.SetActive(false);
        erdene.gameObject.SetActive(false);
    }

    /// <summary>
    /// Hides about, ahui and erdene, as MainMenu does, and resumeOption, so returning from a help
    /// or option screen leaves none of them open over the resume menu.
    /// </summary>
    public void ResumeMenu(bool clicked)
    {
        // MainMenu and ResumeMenu each activate one of mainMenu and resumeMenu and hide the other;
        // clicked is not read.
        camera.gameObject.SetActive(true);
        cameraSide.gameObject.SetActive(false);
        canvas.gameObject.SetActive(true);
        gameCanvas.gameObject.SetActive(false);
        resumeMenu.gameObject.SetActive(true);
        optionMenuSlider.gameObject.SetActive(false);
        optionMenuButton.gameObject.SetActive(false);
        resumeOption.gameObject.SetActive(false);
        mainMenu.gameObject.SetActive(false);
        about.gameObject.SetActive(false);
        ahui.gameObject.SetActive(false);
        erdene.gameObject.SetActive(false);
    }

    //Тоглоом гарах
    public void QuitGame()
    {
        // Application.Quit has no effect when running inside the Unity editor; it closes only a
        // built player.
        Application.Quit();
    }

    //Тоглоом эхлүүлэх
    public void StartGame()
    {
        // Takes no argument, unlike the menu handlers. Turns on cameraSide and gameCanvas, turns
        // off the menu camera and canvas, and hides resumeMenu, mainMenu and both option parts.
        camera.gameObject.SetActive(false);
        cameraSide.gameObject.SetActive(true);
        gameCanvas.gameObject.SetActive(true);
        canvas.gameObject.SetActive(false);
        resumeMenu.gameObject.SetActive(false);
        optionMenuSlider.gameObject.SetActive(false);
        optionMenuButton.gameObject.SetActive(false);
        mainMenu.gameObject.SetActive(false);
    }

    //Тоглоом үргэлжлүүлэх
    public void ResumeGame()
    {
        // Sets the same eight objects to the same states as StartGame, so the scene looks the same
        // after either call.
        camera.gameObject.SetActive(false);
        cameraSide.gameObject.SetActive(true);
        canvas.gameObject.SetActive(false);
        resumeMenu.gameObject.SetActive(false);
        optionMenuSlider.gameObject.SetActive(false);
        optionMenuButton.gameObject.SetActive(false);
        mainMenu.gameObject.SetActive(false);
        // gameCanvas is enabled last here but first in StartGame; the order does not change which
        // objects end up active.
        gameCanvas.gameObject.SetActive(true);
    }

    //Тоглоомын заавар харуулах
    public void AboutMenu(bool clicked)
    {
        // Shows about and hides ahui and erdene, so only one of the three help panels is open. It
        // also hides every menu panel and option part and the game canvas.
        camera.gameObject.SetActive(true);
        cameraSide.gameObject.SetActive(false);
        about.gameObject.SetActive(true);
        ahui.gameObject.SetActive(false);
        erdene.gameObject.SetActive(false);
        canvas.gameObject.SetActive(true);
        optionMenuSlider.gameObject.SetActive(false);
        optionMenuButton.gameObject.SetActive(false);
        resumeOption.gameObject.SetActive(false);
        setupOption.gameObject.SetActive(false);
        resumeMenu.gameObject.SetActive(false);
        mainMenu.gameObject.SetActive(false);
        gameCanvas.gameObject.SetActive(false);

        // With clicked false, aboutMainMenu is shown and aboutResumeMenu hidden; with clicked true
        // it is the other way round. Either way, exactly one of the pair is active after the call.
        if (!clicked)
        {
            aboutMainMenu.gameObject.SetActive(true);
            aboutResumeMenu.gameObject.SetActive(false);
        }

        else
        {
            aboutMainMenu.gameObject.SetActive(false);
            aboutResumeMenu.gameObject.SetActive(true);
        }
    }

    //Шатрын үг
    public void AhuiMenu(bool clicked)
    {
        // Same screen switch as AboutMenu, but ahui is the help panel shown and about and erdene
        // are hidden.
        camera.gameObject.SetActive(true);
        cameraSide.gameObject.SetActive(false);
        about.gameObject.SetActive(false);
        ahui.gameObject.SetActive(true);
        erdene.gameObject.SetActive(false);
        canvas.gameObject.SetActive(true);
        optionMenuSlider.gameObject.SetActive(false);
        optionMenuButton.gameObject.SetActive(false);
        resumeOption.gameObject.SetActive(false);
        setupOption.gameObject.SetActive(false);
        resumeMenu.gameObject.SetActive(false);
        mainMenu.gameObject.SetActive(false);
        gameCanvas.gameObject.SetActive(false);

        // With clicked false, all six ...MainMenu objects are turned on and all six ...ResumeMenu
        // ones off; true flips all twelve. A new pair would need a line in both branches, or its
        // objects would keep whatever state they had before.
        if (!clicked)
        {
            ahuiNoyonMainMenu.gameObject.SetActive(true);
            ahuiNoyonResumeMenu.gameObject.SetActive(false);
            ahuiHatanMainMenu.gameObject.SetActive(true);
            ahuiHatanResumeMenu.gameObject.SetActive(false);
            ahuiTeregMainMenu.gameObject.SetActive(true);
            ahuiTeregResumeMenu.gameObject.SetActive(false);
            ahuiMoriMainMenu.gameObject.SetActive(true);
            ahuiMoriResumeMenu.gameObject.SetActive(false);
            ahuiTemeeMainMenu.gameObject.SetActive(true);
            ahuiTemeeResumeMenu.gameObject.SetActive(false);
            ahuiHuuMainMenu.gameObject.SetActive(true);
            ahuiHuuResumeMenu.gameObject.SetActive(false);
        }

        else
        {
            ahuiNoyonMainMenu.gameObject.SetActive(false);
            ahuiNoyonResumeMenu.gameObject.SetActive(true);
            ahuiHatanMainMenu.gameObject.SetActive(false);
            ahuiHatanResumeMenu.gameObject.SetActive(true);
            ahuiTeregMainMenu.gameObject.SetActive(false);
            ahuiTeregResumeMenu.gameObject.SetActive(true);
            ahuiMoriMainMenu.gameObject.SetActive(false);
            ahuiMoriResumeMenu.gameObject.SetActive(true);
            ahuiTemeeMainMenu.gameObject.SetActive(false);
            ahuiTemeeResumeMenu.gameObject.SetActive(true);
            ahuiHuuMainMenu.gameObject.SetActive(false);
            ahuiHuuResumeMenu.gameObject.SetActive(true);
        }
    }

    //Дэнэ
    public void ErdeneMenu(bool clicked)
    {
        // Same screen switch as AboutMenu, but erdene is the help panel shown and about and ahui
        // are hidden.
        camera.gameObject.SetActive(true);
        cameraSide.gameObject.SetActive(false);
        about.gameObject.SetActive(false);
        ahui.gameObject.SetActive(false);
        erdene.gameObject.SetActive(true);
        canvas.gameObject.SetActive(true);
        optionMenuSlider.gameObject.SetActive(false);
        optionMenuButton.gameObject.SetActive(false);
        resumeOption.gameObject.SetActive(false);
        setupOption.gameObject.SetActive(false);
        resumeMenu.gameObject.SetActive(false);
        mainMenu.gameObject.SetActive(false);
        gameCanvas.gameObject.SetActive(false);

        // Same rule as in AhuiMenu for the erdene set: false activates the six ...MainMenu
        // objects, and true activates the six ...ResumeMenu ones.
        if (!clicked)
        {
            erdeneNoyonMainMenu.gameObject.SetActive(true);
            erdeneNoyonResumeMenu.gameObject.SetActive(false);
            erdeneHatanMainMenu.gameObject.SetActive(true);
            erdeneHatanResumeMenu.gameObject.SetActive(false);
            erdeneTeregMainMenu.gameObject.SetActive(true);
            erdeneTeregResumeMenu.gameObject.SetActive(false);
            erdeneMoriMainMenu.gameObject.SetActive(true);
            erdeneMoriResumeMenu.gameObject.SetActive(false);
            erdeneTemeeMainMenu.gameObject.SetActive(true);
            erdeneTemeeResumeMenu.gameObject.SetActive(false);
            erdeneHuuMainMenu.gameObject.SetActive(true);
            erdeneHuuResumeMenu.gameObject.SetActive(false);
        }

        else
        {
            erdeneNoyonMainMenu.gameObject.SetActive(false);
            erdeneNoyonResumeMenu.gameObject.SetActive(true);
            erdeneHatanMainMenu.gameObject.SetActive(false);
            erdeneHatanResumeMenu.gameObject.SetActive(true);
            erdeneTeregMainMenu.gameObject.SetActive(false);
            erdeneTeregResumeMenu.gameObject.SetActive(true);
            erdeneMoriMainMenu.gameObject.SetActive(false);
            erdeneMoriResumeMenu.gameObject.SetActive(true);
            erdeneTemeeMainMenu.gameObject.SetActive(false);
            erdeneTemeeResumeMenu.gameObject.SetActive(true);
            erdeneHuuMainMenu.gameObject.SetActive(false);
            erdeneHuuResumeMenu.gameObject.SetActive(true);
        }
    }

    //whatan => Хатан (цагаан);       
    //wnoyon => Ноён (цагаан);
    //wtereg => Тэргэ (цагаан);
    //wmori => Морь (цагаан);
    //wtemee => Тэмээ (цагаан);
    //whuu => Хүү (цагаан);

    //hatan => Хатан (хар);       
    //noyon => Ноён (хар);
    //tereg => Тэргэ (хар);
    //mori => Морь (хар);
    //temee => Тэмээ (хар);
    //huu => Хүү (хар);
    public void changemodel(string modelname)
    {
        // For a matching name exactly one of the six objects ends up active; for example, "mori"
        // leaves only mori on. Matching is exact and case-sensitive, so "Mori" or a null string
        // falls to default.
        switch (modelname)
        {
            case "hatan":
                {
                    noyon.gameObject.SetActive(false);
                    hatan.gameObject.SetActive(true);
                    tereg.gameObject.SetActive(false);
                    mori.gameObject.SetActive(false);
                    temee.gameObject.SetActive(false);
                    huu.gameObject.SetActive(false);
                    break;
                }

            case "noyon":
                {
                    noyon.gameObject.SetActive(true);
                    hatan.gameObject.SetActive(false);
                    tereg.gameObject.SetActive(false);
                    mori.gameObject.SetActive(false);
                    temee.gameObject.SetActive(false);
                    huu.gameObject.SetActive(false);
                    break;
                }

            case "tereg":
                {
                    noyon.gameObject.SetActive(false);
                    hatan.gameObject.SetActive(false);
                    tereg.gameObject.SetActive(true);
                    mori.gameObject.SetActive(false);
                    temee.gameObject.SetActive(false);
                    huu.gameObject.SetActive(false);
                    break;
                }

            case "mori":
                {
                    noyon.gameObject.SetActive(false);
                    hatan.gameObject.SetActive(false);
                    tereg.gameObject.SetActive(false);
                    mori.gameObject.SetActive(true);
                    temee.gameObject.SetActive(false);
                    huu.gameObject.SetActive(false);
                    break;
                }

            case "temee":
                {
                    noyon.gameObject.SetActive(false);
                    hatan.gameObject.SetActive(false);
                    tereg.gameObject.SetActive(false);
                    mori.gameObject.SetActive(false);
                    temee.gameObject.SetActive(true);
                    huu.gameObject.SetActive(false);
                    break;
                }
            case "huu":
                {
                    noyon.gameObject.SetActive(false);
                    hatan.gameObject.SetActive(false);
                    tereg.gameObject.SetActive(false);
                    mori.gameObject.SetActive(false);
                    temee.gameObject.SetActive(false);
                    huu.gameObject.SetActive(true);
                    break;
                }
            // An unmatched name changes nothing, so whichever object was active before stays
            // active.
            default:
                {
                    break;
                }
        }
    }

    public void changemodel_white(string modelname)
    {
        // Takes the same six names as changemodel but switches the w-prefixed objects, so the two
        // sets are chosen independently of each other.
        switch (modelname)
        {
            case "hatan":
                {
                    wnoyon.gameObject.SetActive(false);
                    whatan.gameObject.SetActive(true);
                    wtereg.gameObject.SetActive(false);
                    wmori.gameObject.SetActive(false);
                    wtemee.gameObject.SetActive(false);
                    whuu.gameObject.SetActive(false);
                    break;
                }

            case "noyon":
                {
                    wnoyon.gameObject.SetActive(true);
                    whatan.gameObject.SetActive(false);
                    wtereg.gameObject.SetActive(false);
                    wmori.gameObject.SetActive(false);
                    wtemee.gameObject.SetActive(false);
                    whuu.gameObject.SetActive(false);
                    break;
                }

            case "tereg":
                {
                    wnoyon.gameObject.SetActive(false);
                    whatan.gameObject.SetActive(false);
                    wtereg.gameObject.SetActive(true);
                    wmori.gameObject.SetActive(false);
                    wtemee.gameObject.SetActive(false);
                    whuu.gameObject.SetActive(false);
                    break;
                }

            case "mori":
                {
                    wnoyon.gameObject.SetActive(false);
                    whatan.gameObject.SetActive(false);
                    wtereg.gameObject.SetActive(false);
                    wmori.gameObject.SetActive(true);
                    wtemee.gameObject.SetActive(false);
                    whuu.gameObject.SetActive(false);
                    break;
                }

            case "temee":
                {
                    wnoyon.gameObject.SetActive(false);
                    whatan.gameObject.SetActive(false);
                    wtereg.gameObject.SetActive(false);
                    wmori.gameObject.SetActive(false);
                    wtemee.gameObject.SetActive(true);
                    whuu.gameObject.SetActive(false);
                    break;
                }
            case "huu":
                {
                    wnoyon.gameObject.SetActive(false);
                    whatan.gameObject.SetActive(false);
                    wtereg.gameObject.SetActive(false);
                    wmori.gameObject.SetActive(false);
                    wtemee.gameObject.SetActive(false);
                    whuu.gameObject.SetActive(true);
                    break;
                }
            // As in changemodel, an unmatched or null name leaves all six w-prefixed objects
            // unchanged.
            default:
                {
                    break;
                }
        }
    }
}
