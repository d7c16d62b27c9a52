/*
 * Presses GameMenu's buttons directly or through reflection on a fresh Scene per test. It checks
 * which objects are active, the side camera's pose and lens values, the pinch zoom, and that
 * QuitGame raises Application.quitting. Objects are read through GameMenu's public fields, which
 * Scene fills with one named object each.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// Input's touches, Application.quitting and BoardManager.Instance are static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuTests
{
    readonly Scene scene = new Scene();
    GameMenu menu => scene.menu;

    static bool On(Component c) => c.gameObject.activeSelf;

    /// <summary>
    /// Reads a Transform field by name. A name that is not a GameMenu field makes GetField return
    /// null and the call throw.
    /// </summary>
    Transform Field(string name) => (Transform)typeof(GameMenu).GetField(name).GetValue(menu);

    static Touch Finger(float x, float y, float dx, float dy)
    {
        return new Touch { position = new Vector2(x, y), deltaPosition = new Vector2(dx, dy) };
    }

    void Shows(Component[] on, Component[] off)
    {
        Assert.All(on, c => Assert.True(On(c), c.gameObject.name + " should be on"));
        Assert.All(off, c => Assert.False(On(c), c.gameObject.name + " should be off"));
    }

    [Fact]
    public void ScreensKeepOneCameraAndOneCanvasOn()
    {
        menu.StartGame();
        // After StartGame, the test expects only the side camera and game canvas to be on, with
        // the menu camera, menu canvas and both menus off.
        Shows(new Component[] { menu.cameraSide, menu.gameCanvas }, new Component[] { menu.camera, menu.canvas, menu.mainMenu, menu.resumeMenu });
        menu.ResumeMenu(true);
        Shows(new Component[] { menu.camera, menu.canvas, menu.resumeMenu }, new Component[] { menu.cameraSide, menu.gameCanvas, menu.mainMenu });
        menu.ResumeGame();
        Shows(new Component[] { menu.cameraSide, menu.gameCanvas }, new Component[] { menu.camera, menu.canvas, menu.resumeMenu });
        menu.MainMenu(true);
        Shows(new Component[] { menu.camera, menu.canvas, menu.mainMenu }, new Component[] { menu.cameraSide, menu.gameCanvas, menu.resumeMenu });
    }

    [Fact]
    public void EachOptionScreenShowsItsOwnVariant()
    {
        // Reads the three option-screen variants in a fixed order, so each screen can be checked
        // as one array.
        bool[] Variants() => new[] { On(menu.optionMenuButton), On(menu.resumeOption), On(menu.setupOption) };
        menu.OptionMenu(true);
        Assert.Equal(new[] { true, false, false }, Variants());
        menu.ResumeOptionMenu(true);
        Assert.Equal(new[] { false, true, false }, Variants());
        // Its back button leads to the resume menu, which leaves no variant behind.
        menu.ResumeMenu(true);
        Assert.Equal(new[] { false, false, false }, Variants());
        menu.SetupOptionMenu(true);
        Assert.Equal(new[] { false, false, true }, Variants());
        Assert.True(On(menu.optionMenuSlider));
    }

    [Theory]
    [InlineData("about")]
    [InlineData("ahui")]
    [InlineData("erdene")]
    public void HelpScreenShowsTheBackButtonsOfWhereItWasOpened(string help)
    {
        // Builds the opening method's name from the panel name. For example, "about" gives
        // AboutMenu and "ahui" gives AhuiMenu.
        MethodInfo open = typeof(GameMenu).GetMethod(char.ToUpper(help[0]) + help.Substring(1) + "Menu");
        // Collects the panel's back buttons: the fields whose names begin with the panel name. The
        // loops below tell them apart by their MainMenu or ResumeMenu endings.
        FieldInfo[] buttons = typeof(GameMenu).GetFields().Where(f => f.Name.StartsWith(help)).ToArray();
        foreach (bool fromResume in new[] { false, true })
        {
            // The bool says whether the panel was opened from the resume menu. Each pass expects
            // only the matching set of back buttons to be on.
            open.Invoke(menu, new object[] { fromResume });
            foreach (string panel in new[] { "about", "ahui", "erdene" })
                Assert.Equal(panel == help, On(Field(panel)));
            foreach (FieldInfo button in buttons.Where(f => f.Name.EndsWith("MainMenu")))
                Assert.Equal(!fromResume, On((Transform)button.GetValue(menu)));
            foreach (FieldInfo button in buttons.Where(f => f.Name.EndsWith("ResumeMenu")))
                Assert.Equal(fromResume, On((Transform)button.GetValue(menu)));
        }
        // Opened from the resume menu, the back button leads there, which closes the panel.
        menu.ResumeMenu(true);
        Assert.False(On(Field(help)));
    }

    [Fact]
    public void SoundButtonsSwap()
    {
        menu.SoundOn(true);
        Shows(new Component[] { menu.soundoff }, new Component[] { menu.soundon });
        menu.SoundOff(true);
        Shows(new Component[] { menu.soundon }, new Component[] { menu.soundoff });
    }

    [Fact]
    public void TopDownViewStopsThePinchAndTheAngledViewBringsItBack()
    {
        menu.StartGame();
        Transform pose = menu.cameraSide.transform;
        // The second finger was at (5, 0) and is now at (10, 0), so the gap between the fingers
        // grows from 5 to 10 in one frame.
        Touch[] spread = { Finger(0, 0, 0, 0), Finger(10, 0, 5, 0) };

        menu.cam_2d(true);
        Assert.Equal((4f, 11f, 4f), (pose.position.x, pose.position.y, pose.position.z));
        Assert.Equal(90f, pose.rotation.eulerAngles.x);
        Assert.False(menu.cameraSide.GetComponent<ModelPinchZoom>().enabled);
        Shows(new Component[] { menu.cam3d }, new Component[] { menu.cam2d });
        scene.Frame(spread);
        // The zoom is disabled, so the field of view is expected to keep the camera's starting 60.
        Assert.Equal(60f, menu.cameraSide.fieldOfView);

        menu.cam_3d(true);
        Assert.Equal((4.03f, 8.37f, -3.98f), (pose.position.x, pose.position.y, pose.position.z));
        Assert.Equal(50f, pose.rotation.eulerAngles.x);
        Assert.True(menu.cameraSide.GetComponent<ModelPinchZoom>().enabled);
        Shows(new Component[] { menu.cam2d }, new Component[] { menu.cam3d });
        scene.Frame(spread);
        // With the zoom back on, the same spread is expected to take the field of view from 60 to
        // 55.
        Assert.Equal(55f, menu.cameraSide.fieldOfView);
    }

    [Theory]
    [InlineData("")]
    [InlineData("w")]
    public void ChangeModelShowsOneModelOfThatColour(string colour)
    {
        string[] names = { "noyon", "hatan", "tereg", "mori", "temee", "huu" };
        // An empty colour calls changemodel and reads fields such as noyon. "w" calls
        // changemodel_white and reads fields such as wnoyon.
        MethodInfo change = typeof(GameMenu).GetMethod(colour == "" ? "changemodel" : "changemodel_white");
        foreach (string name in names.Append("unknown"))
        {
            change.Invoke(menu, new object[] { name });
            // A name outside the list is expected to show huu.
            string shown = name == "unknown" ? "huu" : name;
            Assert.All(names, n => Assert.Equal(n == shown, On(Field(colour + n))));
        }
    }

    [Fact]
    public void QuitGameRaisesQuitting()
    {
        int raised = 0;
        Action quitting = () => raised++;
        Application.quitting += quitting;
        menu.QuitGame();
        // The handler is removed before asserting, so this static event keeps no counter from this
        // test.
        Application.quitting -= quitting;
        Assert.Equal(1, raised);
    }

    [Fact]
    public void PinchZoomFollowsTheFingersWithinItsBounds()
    {
        menu.StartGame();
        Camera side = menu.cameraSide;
        ModelPinchZoom zoom = side.GetComponent<ModelPinchZoom>();
        side.orthographic = true;

        // The gap shrinks from 15 to 10. Orthographic size is expected to go from 5 to 10, and
        // moveSensitiveX to become 1.
        scene.Frame(Finger(0, 0, 0, 0), Finger(10, 0, -5, 0));
        Assert.Equal(10f, side.orthographicSize);
        Assert.Equal(1f, zoom.moveSensitiveX);
        // With one finger, the size is expected to stay unchanged, while both sensitivities become
        // 2.
        scene.Frame(Finger(0, 0, 0, 0));
        Assert.Equal(10f, side.orthographicSize);
        Assert.Equal((2f, 2f), (zoom.moveSensitiveX, zoom.moveSensitiveY));
        scene.Frame(Finger(0, 0, 0, 0), Finger(30, 0, 20, 0));
        // A gap growing by 20 is expected to stop at 0.1 rather than go lower.
        Assert.Equal(0.1f, side.orthographicSize);

        side.orthographic = false;
        scene.Frame(Finger(0, 0, 0, 0), Finger(10, 0, -5, 0));
        // The field of view is expected to hold at 60 when the gap shrinks by 5.
        Assert.Equal(60f, side.fieldOfView);
        scene.Frame(Finger(0, 0, 0, 0), Finger(90, 0, 80, 0));
        // A gap growing by 80 is expected to leave the field of view at 10.
        Assert.Equal(10f, side.fieldOfView);
    }
}
