/*
 * Runs the level-complete screen: on Start it rescales its GUITextures once per reset, works out
 * the kept time, a time bonus and a total score, and banks half of that total into the Earnedcash
 * PlayerPrefs value. Score panels, header and buttons are LTRect areas that start off screen and
 * slide in with LeanTween, and OnGUI redraws them every frame from those rects using textures read
 * from named scene GUITextures. Clicks reach the same actions by two routes, Update's hit tests on
 * GUITexture screen rects and OnGUI's buttons, and both share TermsAccepted, savedtoServer and the
 * static setupCount. Publishing needs the terms toggle on and reaches saveToServer at most once
 * per instance, while edit-level and replay hand control back to the editor camera and remove the
 * Levelcomplete component from Levelcompleteobj.
 */
using UnityEngine;

public class Levelcomplete : MonoBehaviour
{

    bool nowclick;

    /// <summary>
    /// Static, so every instance shares the popup and the level-code text; each Start finds them
    /// again by name.
    /// </summary>
    static GameObject publishpopup;
    static GUIText publishtext;
    private bool TermsAccepted = true;
    private Font Textfont;
    private float timebonus;
    private int cashtoassign;
    /// <summary>
    /// Each LTRect is animated by LeanTween and read back through its rect in every OnGUI call, so
    /// moving one of these is how a panel or button slides on or off screen.
    /// </summary>
    LTRect FbGui;
    LTRect LevelboxGui, LevelscoreGui, FlipscoreGui, TimebonusGui, TotalscoreGui, HomeGui, FooterGui, CoinsGui, MoregamesGui, EditlevelGui, TotalcoinsGui, PublishGui, TermsGui, ConditionlinkGui;
    GameObject publishBtn, Confirmationpopup, pclosingBtn, destination;
    GameObject succespopup;
    GameObject Confirmpopup;
    /// <summary>
    /// Screen size is captured once in Start, so every rect position is worked out from the size at
    /// that moment.
    /// </summary>
    float w, h;
    /// <summary>
    /// savedtoServer starts false on each new instance and is only ever set true, which is what
    /// limits publishing to one save per instance.
    /// </summary>
    bool savedtoServer, publishit, hidebutton;
    Texture2D Quit, Publish, NewlevelscoreGui, Editlevel;
    /// <summary>
    /// Static counter shared by all instances; any non-zero value skips the rescale and time
    /// seeding in Start.
    /// </summary>
    static int setupCount;
    /// <summary>
    /// Static, so the displayed time carries across runs until setupCount returns to 0.
    /// </summary>
    static float Finalminutes, Finalseconds;
    float Minutes, Seconds;


    void Start()
    {
        // Time is put back to normal speed so that time-scaled waits, such as the Invoke at the
        // end of Start, run at their set length.
        Time.timeScale = 1;
        publishit = false;
        hidebutton = false;
        TermsAccepted = true;
        Publishcount = 0;
        publishpopup = GameObject.Find("publishsuccses");
        Textfont = Resources.Load("calibrib") as Font;
        Confirmationpopup = GameObject.Find("conformationPage");
        succespopup = GameObject.Find("spublish");
        Confirmpopup = GameObject.Find("Confirmpopup");






        // All of this object's child GUITextures are switched on at each Start; Leveleditretry
        // switches them off again.
        foreach (Transform child in this.transform)
        {
            child.GetComponent<GUITexture>().enabled = true;
        }
        // Static setupCount keeps this block to the first Start after a reset: Home, Createnew and
        // Replay set it back to 0, so only then are the GUITextures rescaled and the saved time
        // reseeded.
        if (setupCount == 0)
        {
            setupCount++;
            foreach (Transform child in this.transform)
            {
                // Every child is laid out against a 1280 by 720 reference; both new inset
                // dimensions divide the screen width, so the size follows the width alone, and x
                // and y go to 0 so the transform alone places it.
                Guitexscale.buttoncalculations(child.GetComponent<GUITexture>().pixelInset.width, child.GetComponent<GUITexture>().pixelInset.height, 1280, 720);
                child.GetComponent<GUITexture>().pixelInset = new Rect(0, 0, Screen.width / Guitexscale.ydashval, (Screen.width / Guitexscale.zval));

            }
            foreach (Transform child in Confirmpopup.transform)
            {
                Guitexscale.buttoncalculations(child.GetComponent<GUITexture>().pixelInset.width, child.GetComponent<GUITexture>().pixelInset.height, 1280, 720);
                child.GetComponent<GUITexture>().pixelInset = new Rect(0, 0, Screen.width / Guitexscale.ydashval, (Screen.width / Guitexscale.zval));
                // The Confirmpopup children are resized here but left disabled, so they stay
                // hidden after setup.
                child.GetComponent<GUITexture>().enabled = false;
            }
            foreach (Transform child in Confirmationpopup.transform)
            {
                Guitexscale.buttoncalculations(child.GetComponent<GUITexture>().pixelInset.width, child.GetComponent<GUITexture>().pixelInset.height, 1280, 720);
                child.GetComponent<GUITexture>().pixelInset = new Rect(0, 0, Screen.width / Guitexscale.ydashval, (Screen.width / Guitexscale.zval));
            }
            // The stored time is seeded from this run as whole minutes and remaining seconds, so
            // the comparison below starts from this run's own time.
            Minutes = Mathf.Abs(Leveltarget.roundedRestSeconds / 60);
            Seconds = Mathf.Abs(Leveltarget.roundedRestSeconds % 60);
            Finalminutes = Minutes;
            Finalseconds = Seconds;
        }
        publishtext = GameObject.Find("lvlcode").GetComponent<GUIText>();
        // The level-code text scales with screen width; at 1280 pixels wide it is 1280 / 45 = 28.
        publishtext.fontSize = Screen.width / 45;

        Quit = Resources.Load("Publish/Quit") as Texture2D;
        Publish = Resources.Load("Publish/Publish") as Texture2D;
        NewlevelscoreGui = Resources.Load("Publish/NewlevelscoreGui") as Texture2D;
        Editlevel = Resources.Load("Publish/Editlevel") as Texture2D;


        // These textures are swapped into scene objects, and OnGUI later draws its buttons and
        // level box from those same objects, so the loaded images also appear in the OnGUI layer.
        GameObject.Find("Fb").GetComponent<GUITexture>().texture = Publish;
        GameObject.Find("LevelscoreGui").GetComponent<GUITexture>().texture = NewlevelscoreGui;
        GameObject.Find("Next").GetComponent<GUITexture>().texture = Editlevel;
        w = Screen.width; h = Screen.height;
        Time.timeScale = 1;
        nowclick = false;

        // Integer division of the screen width: at 1280 pixels wide each of these labels gets a
        // font size of 36.
        GameObject.Find("Scorelevel").GetComponent<GUIText>().fontSize = Screen.width / 35;
        GameObject.Find("Totallevelscore").GetComponent<GUIText>().fontSize = Screen.width / 35;
        GameObject.Find("Timebonus").GetComponent<GUIText>().fontSize = Screen.width / 35;
        GameObject.Find("Flipsscore").GetComponent<GUIText>().fontSize = Screen.width / 35;
        GameObject.Find("Cash").GetComponent<GUIText>().fontSize = Screen.width / 35;
        // The stored time is kept while its whole is below the new run's, else both its minutes
        // and seconds take the run's. Stored 1:50 and a new run of 2:10 show as 1:50.
        float best = Finalminutes * 60 + Finalseconds;
        if (best < Mathf.Abs(Leveltarget.roundedRestSeconds))
        {
            Finalminutes = Finalminutes;
        }
        else
        {
            Finalminutes = Mathf.Abs(Leveltarget.roundedRestSeconds / 60);

        }
        if (best < Mathf.Abs(Leveltarget.roundedRestSeconds))
        {
            Finalseconds = Finalseconds;
        }
        else
        {
            Finalseconds = Mathf.Abs(Leveltarget.roundedRestSeconds % 60);

        }
        // Bonus bands by Menu.lvldistance hold the whole time against the band's minutes and
        // seconds. For case 1, 1:39 earns 3000 and 1:45 earns 1000. For case 3, 3:55 earns 3000.
        switch (Menu.lvldistance)
        {
            case 1:
                // The comparison is strict, so exactly 1:40 already falls into the 1000 band.
                if (System.Math.Abs(Leveltarget.roundedRestSeconds) < 1 * 60 + 40)
                {
                    GameObject.Find("Timebonus").GetComponent<GUIText>().text = "3000";
                    timebonus = 3000;
                }
                else
                {
                    GameObject.Find("Timebonus").GetComponent<GUIText>().text = "1000";
                    timebonus = 1000;
                }
                break;
            case 2:
                // Band of 170 seconds: 2:49 (169) earns 3000, while 2:50 (170) earns 1000.
                if (System.Math.Abs(Leveltarget.roundedRestSeconds) < 2 * 60 + 50)
                {
                    GameObject.Find("Timebonus").GetComponent<GUIText>().text = "3000";
                    timebonus = 3000;
                }
                else
                {
                    GameObject.Find("Timebonus").GetComponent<GUIText>().text = "1000";
                    timebonus = 1000;
                }
                break;
            case 3:
                if (System.Math.Abs(Leveltarget.roundedRestSeconds) < 4 * 60 + 54)
                {
                    GameObject.Find("Timebonus").GetComponent<GUIText>().text = "3000";
                    timebonus = 3000;
                }
                else
                {
                    GameObject.Find("Timebonus").GetComponent<GUIText>().text = "1000";
                    timebonus = 1000;
                }
                break;

        }
        // The total is read back from the Timebonus text set above, so it is 1000 plus ten points
        // per score unit plus the bonus; a score of 25 with a 3000 bonus gives 1000 + 250 + 3000 =
        // 4250. Only cases 1 to 3 write that text; with any other lvldistance the scene's existing
        // text is parsed and the timebonus field stays 0.
        GameObject.Find("Totallevelscore").GetComponent<GUIText>().text = (1000 + Motorcycle_Controller.score * 10 + int.Parse(GameObject.Find("Timebonus").GetComponent<GUIText>().text)).ToString();
        // Half the total is added to the banked cash with integer division, so 4250 adds 2125 and
        // an odd 4251 also adds 2125.
        cashtoassign = PlayerPrefs.GetInt(gameEnum.Earnedcash) + int.Parse(GameObject.Find("Totallevelscore").GetComponent<GUIText>().text) / 2;
        // The sum is an int, so it prints without a fraction or exponent and parses back whole.
        PlayerPrefs.SetInt(gameEnum.Earnedcash, int.Parse(cashtoassign.ToString()));
        GameObject.Find("Cash").GetComponent<GUIText>().text = PlayerPrefs.GetInt(gameEnum.Earnedcash).ToString();
        print("scr" + Screen.height / 5);
        // Clears the saved position held by triggercheck to the origin and raises Leveltarget's
        // reset flag for the code that reads them.
        triggercheck.savepos = Vector3.zero;
        Leveltarget.isreset = true;
        // Each rect starts off screen: the score panels 1.5 widths to the right, the header pieces
        // 1.5 widths above and the bottom buttons 1.5 widths below, so the tweens below slide them
        // in.
        LevelboxGui = new LTRect(1.5f * w, w / 8f, w / 3f, w / 4f);
        LevelscoreGui = new LTRect(1.5f * w, w / 5.65f, w / 3f, w / 2.75f);
        FlipscoreGui = new LTRect(1.5f * w, w / 4.3f, w / 3f, w / 2.75f);
        TimebonusGui = new LTRect(1.5f * w, w / 3.5f, w / 3f, w / 2.75f);
        TotalscoreGui = new LTRect(1.5f * w, w / 2.9f, w / 3f, w / 2.75f);
        HomeGui = new LTRect(0f * w, -w * 1.5f, w / 20, w / 20);
        FooterGui = new LTRect(w * 0.05f, -w * 1.5f, w / 1.36f, w / 20);
        CoinsGui = new LTRect(0.79f * w, -w * 1.5f, w / 3.8f, w / 20);
        MoregamesGui = new LTRect(w * 0.2f, w * 1.5f, w / 3.22f, w / 19f);
        EditlevelGui = new LTRect(w * 0.53f, w * 1.5f, w / 3.22f, w / 19f);
        TotalcoinsGui = new LTRect(w * 0.84f, -w * 1.5f, w / 4f, w / 20);
        PublishGui = new LTRect(w * 0.15f, w * 1.5f, w / 3.22f, w / 19f);
        TermsGui = new LTRect(w * 0.03f, w * 1.5f, w / 3.22f, w / 19f);
        ConditionlinkGui = new LTRect(w * 0.13f, w * 1.5f, w / 3.22f, w / 19f);

        // All of these moves last 2 seconds; header and bottom-row targets are fractions of the
        // screen height, while the score panels take their y from fractions of the width, matching
        // the values they started with.
        LeanTween.move(HomeGui, new Vector2(w * 0f, h * 0.045f), 2f, new object[] { "ease", LeanTweenType.easeOutQuad });
        LeanTween.move(FooterGui, new Vector2(w * 0.05f, h * 0.045f), 2f, new object[] { "ease", LeanTweenType.easeOutQuad });
        LeanTween.move(CoinsGui, new Vector2(w * 0.79f, h * 0.045f), 2f, new object[] { "ease", LeanTweenType.easeOutQuad });
        LeanTween.move(MoregamesGui, new Vector2(w * 0.2f, h * 0.92f), 2f, new object[] { "ease", LeanTweenType.easeOutQuad });
        LeanTween.move(EditlevelGui, new Vector2(w * 0.53f, h * 0.92f), 2f, new object[] { "ease", LeanTweenType.easeOutQuad });
        LeanTween.move(TotalcoinsGui, new Vector2(w * 0.84f, h * 0.06f), 2f, new object[] { "ease", LeanTweenType.easeOutQuad });
        LeanTween.move(PublishGui, new Vector2(w * 0.15f, h * 0.8f), 2f, new object[] { "ease", LeanTweenType.easeOutExpo });
        LeanTween.move(TermsGui, new Vector2(w * 0.03f, h * 0.7f), 2f, new object[] { "ease", LeanTweenType.easeOutQuad });
        LeanTween.move(ConditionlinkGui, new Vector2(w * 0.13f, h * 0.7f), 2f, new object[] { "ease", LeanTweenType.easeOutQuad });
        LeanTween.move(LevelboxGui, new Vector2(w / 11, w / 8f), 2f, new object[] { "ease", LeanTweenType.easeOutQuad });
        LeanTween.move(LevelscoreGui, new Vector2(w / 3.5f, w / 5.65f), 2f, new object[] { "ease", LeanTweenType.easeOutQuad });
        LeanTween.move(FlipscoreGui, new Vector2(w / 3.5f, w / 4.3f), 2f, new object[] { "ease", LeanTweenType.easeOutQuad });
        LeanTween.move(TimebonusGui, new Vector2(w / 3.5f, w / 3.5f), 2f, new object[] { "ease", LeanTweenType.easeOutQuad });
        LeanTween.move(TotalscoreGui, new Vector2(w / 3.5f, w / 2.9f), 2f, new object[] { "ease", LeanTweenType.easeOutQuad });
        // adddelay has an empty body, so this call only schedules it three seconds out in scaled
        // time.
        Invoke("adddelay", 3);
    }
    void adddelay()
    {
    }
    /// <summary>
    /// Static, so it is shared across instances; it is zeroed in Start and whenever the terms
    /// toggle is switched back on, and goes up by one on each publish.
    /// </summary>
    private static int Publishcount;
    // Update is called once per frame
    void Update()
    {


        // Fires once on the frame the primary button goes down; mousePosition is in screen pixels
        // from the bottom-left, the same space GetScreenRect uses.
        if (Input.GetMouseButtonDown(0))
        {
            clickcontrol(Input.mousePosition);
        }
    }
    /// <summary>
    /// Each button is tested on its own rather than as an else-if chain, so a point inside two
    /// overlapping rects runs both actions in the same click.
    /// </summary>
    void clickcontrol(Vector2 pos)
    {
        if (GameObject.Find("Terms").GetComponent<GUITexture>().GetScreenRect().Contains(pos))
        {
            Application.OpenURL("http://levels.example/terms.html");
        }
        if (GameObject.Find("Next").GetComponent<GUITexture>().GetScreenRect().Contains(pos))
        {
            // The publish popup and its code text slide to a viewport y of -0.5, below the screen,
            // over half a second before the editor is restored.
            iTween.MoveTo(publishpopup.gameObject, iTween.Hash("y", -0.5f, "time", 0.5f, "delay", 0, "easetype", "easeOutExpo"));
            iTween.MoveTo(publishtext.gameObject, iTween.Hash("y", -0.5f, "time", 0.5f, "delay", 0, "easetype", "easeOutExpo"));
            Leveleditretry();
            hidebutton = false;
            BodyTriggerCs.Islevelcompleted = false;
        }
        if (GameObject.Find("Home").GetComponent<GUITexture>().GetScreenRect().Contains(pos))
        {
            // LoadLevel switches scenes after this frame, so the static resets below still run
            // first.
            Application.LoadLevel("Menu");// for editorlevels
            hidebutton = false;
            BodyTriggerCs.Islevelcompleted = false;
            BodyTriggerCs.EditorlevelComplete = false;
            // Resetting setupCount lets the next visit rescale the GUI and reseed the stored time.
            setupCount = 0;
        }
        if (GameObject.Find("Share").GetComponent<GUITexture>().GetScreenRect().Contains(pos))
        {
            // Shares whatever is currently shown in the level-code text.
            LevelParser.shareMyLevelCode(publishtext.text);
        }
        if (GameObject.Find("Createnew").GetComponent<GUITexture>().GetScreenRect().Contains(pos))
        {
            Application.LoadLevel("Menu");// for editorlevels
            // Menu flags are set after the LoadLevel call, which is fine because the scene change
            // only happens once this frame ends.
            Menu.Iscreatenew = true;
            Menu.islevelcomplete = false;
            setupCount = 0;

        }
        if (GameObject.Find("Replay").GetComponent<GUITexture>().GetScreenRect().Contains(pos))
        {
            iTween.MoveTo(publishpopup.gameObject, iTween.Hash("y", -0.5f, "time", 0.5f, "delay", 0, "easetype", "easeOutExpo"));
            iTween.MoveTo(publishtext.gameObject, iTween.Hash("y", -0.5f, "time", 0.5f, "delay", 0, "easetype", "easeOutExpo"));
            // Replay moves the popup off screen just as Next does, but calls Leveleditreplay and
            // zeroes setupCount so the next visit rescales and reseeds.
            Leveleditreplay();
            hidebutton = false;
            BodyTriggerCs.Islevelcompleted = false;
            setupCount = 0;
        }
        if (GameObject.Find("Selectbutton").GetComponent<GUITexture>().GetScreenRect().Contains(pos))
        {
            // This route decides the toggle's state by the current texture's name, while the OnGUI
            // toggle decides it by TermsAccepted; both set the same texture and flag, so they stay
            // in step as long as only these paths change them.
            if (GameObject.Find("Selectbutton").GetComponent<GUITexture>().texture.name == "Select")
            {
                GameObject.Find("Selectbutton").GetComponent<GUITexture>().texture = Resources.Load("Leveleditortexture/Deselect") as Texture2D;
                TermsAccepted = false;
                // With the terms off, the publish button fades to 0.2 alpha; switching back on
                // restores 0.5 and zeroes Publishcount.
                iTween.FadeTo(GameObject.Find("Fb"), iTween.Hash("alpha", 0.2f, "time", 0.25f, "delay", 0.3f, "easetype", "easeOutExpo"));
            }
            else
            {
                GameObject.Find("Selectbutton").GetComponent<GUITexture>().texture = Resources.Load("Leveleditortexture/Select") as Texture2D;
                Publishcount = 0;
                TermsAccepted = true;
                iTween.FadeTo(GameObject.Find("Fb"), iTween.Hash("alpha", 0.5f, "time", 0.25f, "delay", 0.3f, "easetype", "easeInExpo"));
            }
        }
        // Publishing needs the terms toggle on and no earlier save from this instance.
        if (GameObject.Find("Fb").GetComponent<GUITexture>().GetScreenRect().Contains(pos) && TermsAccepted && !savedtoServer)
        {
            print("aaaa");
            publishit = true;//to hide screen
            hidebutton = true;
            Publishcount++;
            // The score panels slide off to the left in half a second while the iTween moves below
            // clear the other buttons after their delays.
            LeanTween.move(LevelscoreGui, new Vector2(-w, w / 5.65f), 0.5f, new object[] { "ease", LeanTweenType.easeOutQuad });
            LeanTween.move(FlipscoreGui, new Vector2(-w, w / 4.3f), 0.5f, new object[] { "ease", LeanTweenType.easeOutQuad });
            LeanTween.move(TimebonusGui, new Vector2(-w, w / 3.5f), 0.5f, new object[] { "ease", LeanTweenType.easeOutQuad });
            LeanTween.move(TotalscoreGui, new Vector2(-w, w / 2.9f), 0.5f, new object[] { "ease", LeanTweenType.easeOutQuad });
            LeanTween.move(LevelboxGui, new Vector2(-w, w / 8), 0.5f, new object[] { "ease", LeanTweenType.easeOutQuad });
            iTween.MoveTo(GameObject.Find("Fb"), iTween.Hash("x", -1.5f, "time", 1f, "delay", 1.25f, "easetype", "easeOutExpo"));
            iTween.MoveTo(GameObject.Find("Moregames"), iTween.Hash("y", -1.5f, "time", 1f, "delay", 1.25f, "easetype", "easeInExpo"));
            iTween.MoveTo(GameObject.Find("Next"), iTween.Hash("y", -1.5f, "time", 1f, "delay", 1.25f, "easetype", "easeInExpo"));
            iTween.MoveTo(GameObject.Find("Terms"), iTween.Hash("x", -1.5f, "time", 0.2f, "delay", 0.3f, "easetype", "easeInExpo"));
            iTween.MoveTo(GameObject.Find("Selectbutton"), iTween.Hash("x", -1.5f, "time", 0.2f, "delay", 0.3f, "easetype", "easeInExpo"));
            iTween.MoveTo(GameObject.Find("Fb"), iTween.Hash("x", -1.5f, "time", 0.2f, "delay", 0.3f, "easetype", "easeInExpo"));
            iTween.MoveTo(GameObject.Find("Createnew"), iTween.Hash("y", 0.01f, "time", 1f, "delay", 1.25f, "easetype", "easeOutExpo"));
            // The flag is set before the save call, so another tap during or after the save is
            // turned away by the check above.
            savedtoServer = true;
            LevelParser.mee.saveToServer(false);
        }
    }
    void OnGUI()
    {
        // The styles are rebuilt on every OnGUI call: playstyle is white with the loaded font and
        // no padding, and playstylecoin is blue and bold with the default font; both use a size of
        // screen width / 35.
        GUIStyle playstyle = new GUIStyle();
        playstyle.padding = new RectOffset(0, 0, 0, 0);
        playstyle.font = Textfont;
        playstyle.fontSize = Screen.width / 35;
        playstyle.normal.textColor = Color.white;

        GUIStyle playstylecoin = new GUIStyle();
        playstylecoin.fontSize = Screen.width / 35;
        playstylecoin.normal.textColor = Color.blue;
        playstylecoin.fontStyle = FontStyle.Bold;

        // Textures are looked up by object name on every draw, so a texture changed on those scene
        // objects shows up here on the next call.
        GUI.DrawTexture(LevelboxGui.rect, GameObject.Find("LevelscoreGui").GetComponent<GUITexture>().texture, ScaleMode.StretchToFill);
        GUI.DrawTexture(FooterGui.rect, GameObject.Find("Footerup").GetComponent<GUITexture>().texture, ScaleMode.StretchToFill);
        GUI.DrawTexture(CoinsGui.rect, GameObject.Find("Coins").GetComponent<GUITexture>().texture, ScaleMode.StretchToFill);
        if (GUI.Button(HomeGui.rect, GameObject.Find("Home").GetComponent<GUITexture>().texture, playstyle))
        {
            Application.LoadLevel("Menu");// for editorlevels
            hidebutton = false;
            BodyTriggerCs.Islevelcompleted = false;
            BodyTriggerCs.EditorlevelComplete = false;
            setupCount = 0;
        }
        if (GUI.Button(MoregamesGui.rect, GameObject.Find("Moregames").GetComponent<GUITexture>().texture, playstyle))
        {

        }
        // Same path as the Next hit test in clickcontrol: popup off screen, then back to the
        // editor.
        if (GUI.Button(EditlevelGui.rect, GameObject.Find("Next").GetComponent<GUITexture>().texture, playstyle))
        {
            iTween.MoveTo(publishpopup.gameObject, iTween.Hash("y", -0.5f, "time", 0.5f, "delay", 0, "easetype", "easeOutExpo"));
            iTween.MoveTo(publishtext.gameObject, iTween.Hash("y", -0.5f, "time", 0.5f, "delay", 0, "easetype", "easeOutExpo"));
            Leveleditretry();
            hidebutton = false;
            BodyTriggerCs.Islevelcompleted = false;
        }
        // The OnGUI publish route also sends the terms, link and publish rects off to the left and
        // drops the bottom row to a y equal to the screen width, which is below the bottom edge
        // whenever the width is greater than the height.
        if (GUI.Button(PublishGui.rect, GameObject.Find("Fb").GetComponent<GUITexture>().texture, playstyle))
        {

            if (TermsAccepted && !savedtoServer)
            {
                print("aaaa");
                publishit = true;//to hide screen
                hidebutton = true;
                Publishcount++;
                LeanTween.move(LevelscoreGui, new Vector2(-w, w / 5.65f), 0.5f, new object[] { "ease", LeanTweenType.easeOutQuad });
                LeanTween.move(FlipscoreGui, new Vector2(-w, w / 4.3f), 0.5f, new object[] { "ease", LeanTweenType.easeOutQuad });
                LeanTween.move(TimebonusGui, new Vector2(-w, w / 3.5f), 0.5f, new object[] { "ease", LeanTweenType.easeOutQuad });
                LeanTween.move(TotalscoreGui, new Vector2(-w, w / 2.9f), 0.5f, new object[] { "ease", LeanTweenType.easeOutQuad });
                LeanTween.move(LevelboxGui, new Vector2(-w, w / 8), 0.5f, new object[] { "ease", LeanTweenType.easeOutQuad });
                LeanTween.move(PublishGui, new Vector2(-w, w / 3.5f), 0.5f, new object[] { "ease", LeanTweenType.easeOutQuad });
                LeanTween.move(TermsGui, new Vector2(-w, w / 2.9f), 0.5f, new object[] { "ease", LeanTweenType.easeOutQuad });
                LeanTween.move(ConditionlinkGui, new Vector2(-w, w / 8), 0.5f, new object[] { "ease", LeanTweenType.easeOutQuad });
                LeanTween.move(MoregamesGui, new Vector2(w * 0.2f, w), 0.5f, new object[] { "ease", LeanTweenType.easeOutQuad });
                LeanTween.move(EditlevelGui, new Vector2(w * 0.53f, w), 0.5f, new object[] { "ease", LeanTweenType.easeOutQuad });

                iTween.MoveTo(GameObject.Find("Terms"), iTween.Hash("x", -1.5f, "time", 0.2f, "delay", 0.3f, "easetype", "easeInExpo"));
                iTween.MoveTo(GameObject.Find("Selectbutton"), iTween.Hash("x", -1.5f, "time", 0.2f, "delay", 0.3f, "easetype", "easeInExpo"));
                iTween.MoveTo(GameObject.Find("Fb"), iTween.Hash("x", -1.5f, "time", 0.2f, "delay", 0.3f, "easetype", "easeInExpo"));
                iTween.MoveTo(GameObject.Find("Createnew"), iTween.Hash("y", 0.01f, "time", 1f, "delay", 1.25f, "easetype", "easeOutExpo"));
                savedtoServer = true;
                LevelParser.mee.saveToServer(false);
            }

        }
        if (GUI.Button(TermsGui.rect, GameObject.Find("Selectbutton").GetComponent<GUITexture>().texture, playstyle))
        {

            // Toggles by TermsAccepted, with the same texture, fade and Publishcount effects as
            // the Selectbutton hit test.
            if (TermsAccepted)
            {
                GameObject.Find("Selectbutton").GetComponent<GUITexture>().texture = Resources.Load("Leveleditortexture/Deselect") as Texture2D;
                TermsAccepted = false;
                iTween.FadeTo(GameObject.Find("Fb"), iTween.Hash("alpha", 0.2f, "time", 0.25f, "delay", 0.3f, "easetype", "easeOutExpo"));
            }
            else
            {
                GameObject.Find("Selectbutton").GetComponent<GUITexture>().texture = Resources.Load("Leveleditortexture/Select") as Texture2D;
                Publishcount = 0;
                TermsAccepted = true;
                iTween.FadeTo(GameObject.Find("Fb"), iTween.Hash("alpha", 0.5f, "time", 0.25f, "delay", 0.3f, "easetype", "easeInExpo"));
            }

        }
        if (GUI.Button(ConditionlinkGui.rect, GameObject.Find("Terms").GetComponent<GUITexture>().texture, playstyle))
        {
            Application.OpenURL("http://levels.example/terms.html");
        }
        // The banked cash is read from PlayerPrefs on each draw, so it reflects the amount saved
        // in Start.
        GUI.Label(TotalcoinsGui.rect, PlayerPrefs.GetInt(gameEnum.Earnedcash).ToString(), playstylecoin);
        // Shows the kept time from the static fields next to the current run's time on the
        // following label.
        GUI.Label(LevelscoreGui.rect, Finalminutes + " : " + Finalseconds, playstyle);
        GUI.Label(FlipscoreGui.rect, Mathf.Abs(Leveltarget.roundedRestSeconds / 60) + " : " + Mathf.Abs(Leveltarget.roundedRestSeconds % 60), playstyle);
        GUI.Label(TimebonusGui.rect, timebonus.ToString(), playstyle);
        // This label adds Leveltarget.Scoretoassign, the scaled score and the float timebonus,
        // while the Totallevelscore text in Start uses a fixed 1000 in place of Scoretoassign.
        GUI.Label(TotalscoreGui.rect, (Leveltarget.Scoretoassign + (Motorcycle_Controller.score * 10) + timebonus).ToString(), playstyle);

    }

    /// <summary>
    /// Returns to the level editor: test mode is turned off, the main camera comes back with a
    /// newly added RTCameraController on every call, the complete camera and its Loopmove stop, and
    /// MainView.EditMode is called.
    /// </summary>
    void Leveleditretry()
    {
        BodyTriggerCs.EditorlevelComplete = false;
        MainView.nowinTestMode = false;
        GameObject.Find("Camera").GetComponent<Camera>().enabled = true;
        GameObject.Find("Camera").AddComponent<RTCameraController>();
        GameObject.Find("Completecamera").GetComponent<Camera>().enabled = false;
        // The completion setup is moved far off to the left at x = -1000 rather than deactivated.
        GameObject.Find("Levelcompletesetup").transform.position = new Vector3(-1000, 0, 0);
        GameObject.Find("Levelcompleteobj").transform.position = new Vector3(-1.5f, 0, 0);
        GameObject.Find("Completecamera").GetComponent<Loopmove>().enabled = false;
        // Destroy only takes effect at the end of the frame, so the loops below still run on this
        // call.
        Destroy(GameObject.Find("Levelcompleteobj").GetComponent<Levelcomplete>());
        GameObject.Find("Camera").GetComponent<MainView>().EditMode();
        foreach (Transform child in GameObject.Find("Playarecontrols").transform)
        {
            child.GetComponent<GUITexture>().enabled = true;
        }
        // Hides this object's GUITextures; Start switches them back on the next time it runs.
        foreach (Transform child in this.transform)
        {
            child.GetComponent<GUITexture>().enabled = false;
        }
    }
    /// <summary>
    /// Matches Leveleditretry except that it sets test mode on, skips EditMode and leaves this
    /// object's own GUITextures enabled.
    /// </summary>
    void Leveleditreplay()
    {
        BodyTriggerCs.EditorlevelComplete = false;
        MainView.nowinTestMode = true;
        GameObject.Find("Camera").GetComponent<Camera>().enabled = true;
        GameObject.Find("Camera").AddComponent<RTCameraController>();
        GameObject.Find("Completecamera").GetComponent<Camera>().enabled = false;
        GameObject.Find("Levelcompletesetup").transform.position = new Vector3(-1000, 0, 0);
        GameObject.Find("Levelcompleteobj").transform.position = new Vector3(-1.5f, 0, 0);
        GameObject.Find("Completecamera").GetComponent<Loopmove>().enabled = false;
        Destroy(GameObject.Find("Levelcompleteobj").GetComponent<Levelcomplete>());

        foreach (Transform child in GameObject.Find("Playarecontrols").transform)
        {
            child.GetComponent<GUITexture>().enabled = true;
        }
    }
}
