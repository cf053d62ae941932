/*
 * Runs an upgrade screen built from GUITexture buttons with five categories: bikes, helmets,
 * jackets, pants and packs. Start opens the screen on the bike category. Update then passes each
 * left-button press to BtnClicks, which tests the press against every button's screen rectangle in
 * a fixed order with no early exit. A category tab raises its own strip and button group, lowers
 * the other four and changes the tab alphas. Each prev/next pair steps a per-category counter
 * between 1 and 3 and slides that category's strip to one of three x positions. Choosing a tab
 * other than bikes schedules Resetbutton to reset the Buy texture and the Cost text.
 */
using UnityEngine;
using System.Linq;
using System;
using Facebook.Unity;

/// <summary>
/// Every control is found by scene name or set through the public fields below, so the scene has to
/// supply objects with those exact names and the matching GUITexture or GUIText components.
/// </summary>
public class UpgradePageNew : MonoBehaviour
{
    /// <summary>
    /// Item strips, one per category. The shown strip rests at local y -0.404 and hidden strips at
    /// -0.7. The prev/next buttons slide them along local x.
    /// </summary>
    public GameObject allBikesIn, allHelmatsIn, allJacketsIn, allpantsIn, allPacksIn;
    /// <summary>
    /// Group objects for each category. The selected group is raised to local y -0.17 and the
    /// others sit at -0.6.
    /// </summary>
    public GameObject BikesAndBtns, HelmatsAndBtns, JacketsAndBtns, PantsAndBtns, PacksAndBtns;
    /// <summary>
    /// Category tab buttons. The selected tab fades to alpha 1 and the other four to 0.35. Their
    /// screen rects are also the hit areas tested in BtnClicks.
    /// </summary>
    public GUITexture chooseBike, ChooseHelmat, chooseJacket, choosePants, choosePacks;
    /// <summary>
    /// Carousel positions, one per category. The prev/next guards keep each counter in 1..3, and
    /// the positions map to local x 1.39, 0.39 and -0.613, which is a step of about 1.0 each. They
    /// are public, so an Inspector value overrides the 1 given here. From a value of 0, "next"
    /// would raise it to 1 and no tween would match.
    /// </summary>
    public int movingBikes = 1, movingHelmat = 1, movingJacket = 1, movingPant = 1, movingTotalPack = 1;

    /// <summary>
    /// Sets the opening layout with the bike tab selected. This is the same layout the chooseBike
    /// branch of BtnClicks builds, so the two must be changed together.
    /// </summary>
    void Start()
    {
        // Tab highlight: the bike tab goes to alpha 1 and the four other tabs are dimmed to 0.35.
        iTween.FadeTo(chooseBike.gameObject, iTween.Hash("alpha", 1, "time", 0.5f, "delay", 0, "easytype", iTween.EaseType.easeInExpo));
        iTween.FadeTo(ChooseHelmat.gameObject, iTween.Hash("alpha", 0.35, "time", 0.5f, "delay", 0, "easytype", iTween.EaseType.easeInExpo));
        iTween.FadeTo(chooseJacket.gameObject, iTween.Hash("alpha", 0.35, "time", 0.5f, "delay", 0, "easytype", iTween.EaseType.easeInExpo));
        iTween.FadeTo(choosePants.gameObject, iTween.Hash("alpha", 0.35, "time", 0.5f, "delay", 0, "easytype", iTween.EaseType.easeInExpo));
        iTween.FadeTo(choosePacks.gameObject, iTween.Hash("alpha", 0.35, "time", 0.5f, "delay", 0, "easytype", iTween.EaseType.easeInExpo));

        // Only the bike strip is raised to -0.404. The other strips drop to -0.7, after a 0.05 s
        // delay.
        iTween.MoveTo(allBikesIn.gameObject, iTween.Hash("y", -0.404, "time", 0.5f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
        iTween.MoveTo(allHelmatsIn.gameObject, iTween.Hash("y", -0.7, "time", 0.5f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
        iTween.MoveTo(allJacketsIn.gameObject, iTween.Hash("y", -0.7, "time", 0.5f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
        iTween.MoveTo(allpantsIn.gameObject, iTween.Hash("y", -0.7, "time", 0.5f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
        iTween.MoveTo(allPacksIn.gameObject, iTween.Hash("y", -0.7, "time", 0.5f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));


        // The bike group is raised to -0.17 and the other groups lowered to -0.6, using the same
        // timing as the strips.
        iTween.MoveTo(BikesAndBtns.gameObject, iTween.Hash("y", -0.17, "time", 0.5f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
        iTween.MoveTo(HelmatsAndBtns.gameObject, iTween.Hash("y", -0.6, "time", 0.5f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
        iTween.MoveTo(JacketsAndBtns.gameObject, iTween.Hash("y", -0.6, "time", 0.5f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
        iTween.MoveTo(PantsAndBtns.gameObject, iTween.Hash("y", -0.6, "time", 0.5f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
        iTween.MoveTo(PacksAndBtns.gameObject, iTween.Hash("y", -0.6, "time", 0.5f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
    }
    /// <summary>
    /// Polls for input every frame instead of using event callbacks. GetMouseButtonDown(0) is true
    /// only on the frame the left button goes down, so holding the button fires one click.
    /// </summary>
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            // Input.mousePosition is a Vector3 in screen pixels. The implicit Vector2 conversion
            // drops z, leaving x and y in the same space as GetScreenRect.
            BtnClicks(Input.mousePosition);
        }
    }

    /// <summary>
    /// Hit-tests one press against every button in turn. There is no early return, so every block
    /// whose rect holds the point runs, including the level loop at the end. The lookups by name
    /// repeat on each click. When GameObject.Find finds no object it returns null, and reading a
    /// component from that null result throws, which stops the remaining checks.
    /// </summary>
    private void BtnClicks(Vector2 position)
    {
        // The back button is found by name on each click, not cached in a field.
        Rect rectBackBtn = GameObject.Find("backUpgradePage").GetComponent<GUITexture>().GetScreenRect();
        if (rectBackBtn.Contains(position))
        {
            // Back returns to level selection. The two static Menu_Vallavex calls swap the panels.
            // The tweens then send the detail, play, buy and cost elements up to y 1.5. These
            // tweens run without "islocal", so they target the object's own position rather than a
            // local offset.
            Menu_Vallavex.levelSelectionUp();
            Menu_Vallavex.upgradePageDown();
            print("this is back btn2222");
            iTween.MoveTo(GameObject.Find("Bikedetails"), iTween.Hash("y", 1.5f, "time", 0.8f, "delay", 0.15, "easeType", iTween.EaseType.easeOutExpo));
            iTween.MoveTo(GameObject.Find("upgradePlay"), iTween.Hash("y", 1.5f, "time", 0.8f, "delay", 0.15, "easeType", iTween.EaseType.easeOutExpo));
            // Buy and Cost leave faster than the other two, with a 0.15 s tween and easeInExpo
            // instead of 0.8 s with easeOutExpo, so all four start together after the 0.15 s
            // delay.
            iTween.MoveTo(GameObject.Find("Buy"), iTween.Hash("y", 1.5f, "time", 0.15, "delay", 0.15, "easeType", iTween.EaseType.easeInExpo));
            iTween.MoveTo(GameObject.Find("Cost"), iTween.Hash("y", 1.5f, "time", 0.15, "delay", 0.15, "easeType", iTween.EaseType.easeInExpo));
        }

        // This is tested even when the back branch has just run, so a point lying inside both
        // rects triggers both.
        Rect rectPlayBtn = GameObject.Find("upgradePlay").GetComponent<GUITexture>().GetScreenRect();
        if (rectPlayBtn.Contains(position))
        {
            // The static values are set before the scene change. Static fields survive
            // Application.LoadLevel, so they carry over to the "Loading" scene. levelToLoad is one
            // less than Menu.Levelnumber, so a Levelnumber of 3 gives 2.
            loading.levelname = "LEVEL1";
            LevelsManager.levelToLoad = (Menu.Levelnumber - 1);
            Application.LoadLevel("Loading");
        }

        ///////////////Bikes/////////////

        Rect rectNextUpgradeBike = GameObject.Find("nextUpgradeBike").GetComponent<GUITexture>().GetScreenRect();
        // The < 3 guard stops the counter at the last position. Trace: 1 becomes 2 and slides to x
        // 0.39, 2 becomes 3 and slides to x -0.613, and at 3 a click does nothing.
        if (rectNextUpgradeBike.Contains(position) && movingBikes < 3)
        {
            // The counter is raised before the checks below, so they test the new position, not
            // the old one.
            movingBikes++;
            if (movingBikes == 2)
            {
                iTween.MoveTo(allBikesIn.gameObject, iTween.Hash("x", 0.39, "time", 0.8f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
            }
            else if (movingBikes == 3)
            {
                iTween.MoveTo(allBikesIn.gameObject, iTween.Hash("x", -0.613, "time", 0.8f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
            }
            print("this is nextSelLevel btn 1 : " + movingBikes);
        }


        Rect rectPrevUpgradeBike = GameObject.Find("prevUpgradeBike").GetComponent<GUITexture>().GetScreenRect();
        // The > 1 guard stops at the first position. Trace: 3 becomes 2 and slides back to x 0.39,
        // 2 becomes 1 and slides to x 1.39, and at 1 a click does nothing.
        if (rectPrevUpgradeBike.Contains(position) && movingBikes > 1)
        {
            movingBikes--;
            if (movingBikes == 1)
            {
                iTween.MoveTo(allBikesIn.gameObject, iTween.Hash("x", 1.39, "time", 0.8f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
            }
            else if (movingBikes == 2)
            {
                iTween.MoveTo(allBikesIn.gameObject, iTween.Hash("x", 0.39, "time", 0.8f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
            }
            print("this is prevSelLevel btn : " + movingBikes);
        }


        ////////////////Helmat//////////

        Rect rectNextUpgradeHelmat = GameObject.Find("nextUpgradeHelmat").GetComponent<GUITexture>().GetScreenRect();
        // Here the limit is tested inside the hit block, not in the condition. At position 3 the
        // dotted line still prints but the counter and strip stay where they are.
        if (rectNextUpgradeHelmat.Contains(position))
        {
            print("....................");
            if (movingHelmat < 3)
            {
                movingHelmat++;
                if (movingHelmat == 2)
                {
                    iTween.MoveTo(allHelmatsIn.gameObject, iTween.Hash("x", 0.39, "time", 0.8f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
                }
                else if (movingHelmat == 3)
                {
                    iTween.MoveTo(allHelmatsIn.gameObject, iTween.Hash("x", -0.613, "time", 0.8f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
                }
                print("this is nextSelLevel btn 1 : " + movingHelmat);
            }
        }


        // The helmet "prev" step has the same 3→2→1 mapping as bikes, with x 0.39 then 1.39.
        Rect rectPrevUpgradeHelmat = GameObject.Find("prevUpgradeHelmat").GetComponent<GUITexture>().GetScreenRect();
        if (rectPrevUpgradeHelmat.Contains(position) && movingHelmat > 1)
        {
            movingHelmat--;
            if (movingHelmat == 1)
            {
                iTween.MoveTo(allHelmatsIn.gameObject, iTween.Hash("x", 1.39, "time", 0.8f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
            }
            else if (movingHelmat == 2)
            {
                iTween.MoveTo(allHelmatsIn.gameObject, iTween.Hash("x", 0.39, "time", 0.8f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
            }
            print("this is prevSelLevel btn : " + movingHelmat);
        }


        //////////////////Jacket//////////

        Rect rectNextUpgradeJacket = GameObject.Find("nextUpgradeJacket").GetComponent<GUITexture>().GetScreenRect();
        // Jacket "next" uses the same pattern as helmets: the hit prints first, then the < 3 limit
        // decides whether the strip moves to 0.39 or -0.613.
        if (rectNextUpgradeJacket.Contains(position))
        {
            print("....................");
            if (movingJacket < 3)
            {
                movingJacket++;
                if (movingJacket == 2)
                {
                    iTween.MoveTo(allJacketsIn.gameObject, iTween.Hash("x", 0.39, "time", 0.8f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
                }
                else if (movingJacket == 3)
                {
                    iTween.MoveTo(allJacketsIn.gameObject, iTween.Hash("x", -0.613, "time", 0.8f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
                }
                print("this is nextSelLevel btn 1 : " + movingJacket);
            }
        }


        // Jacket "prev" goes back through x 0.39 to 1.39, stopping at position 1.
        Rect rectPrevUpgradeJacket = GameObject.Find("prevUpgradeJacket").GetComponent<GUITexture>().GetScreenRect();
        if (rectPrevUpgradeJacket.Contains(position) && movingJacket > 1)
        {
            movingJacket--;
            if (movingJacket == 1)
            {
                iTween.MoveTo(allJacketsIn.gameObject, iTween.Hash("x", 1.39, "time", 0.8f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
            }
            else if (movingJacket == 2)
            {
                iTween.MoveTo(allJacketsIn.gameObject, iTween.Hash("x", 0.39, "time", 0.8f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
            }
            print("this is prevSelLevel btn : " + movingJacket);
        }


        //////////////////Pants//////////

        Rect rectNextUpgradePants = GameObject.Find("nextUpgradePant").GetComponent<GUITexture>().GetScreenRect();
        // Pants "next" finds its button as "nextUpgradePant" (singular), so the scene object must
        // carry that exact name.
        if (rectNextUpgradePants.Contains(position))
        {
            print("....................");
            if (movingPant < 3)
            {
                movingPant++;
                if (movingPant == 2)
                {
                    iTween.MoveTo(allpantsIn.gameObject, iTween.Hash("x", 0.39, "time", 0.8f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
                }
                else if (movingPant == 3)
                {
                    iTween.MoveTo(allpantsIn.gameObject, iTween.Hash("x", -0.613, "time", 0.8f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
                }
                print("this is nextSelLevel btn 1 : " + movingPant);
            }
        }


        // Pants "prev" uses the same singular "prevUpgradePant" name and the same 0.39 and 1.39
        // targets.
        Rect rectPrevUpgradePants = GameObject.Find("prevUpgradePant").GetComponent<GUITexture>().GetScreenRect();
        if (rectPrevUpgradePants.Contains(position) && movingPant > 1)
        {
            movingPant--;
            if (movingPant == 1)
            {
                iTween.MoveTo(allpantsIn.gameObject, iTween.Hash("x", 1.39, "time", 0.8f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
            }
            else if (movingPant == 2)
            {
                iTween.MoveTo(allpantsIn.gameObject, iTween.Hash("x", 0.39, "time", 0.8f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
            }
            print("this is prevSelLevel btn : " + movingPant);
        }


        //////////////////Totalpacks//////////

        Rect rectNextUpgradePacks = GameObject.Find("nextUpgradePacks").GetComponent<GUITexture>().GetScreenRect();
        // Packs "next" moves allPacksIn and follows the helmet pattern, with the limit checked
        // inside the hit block.
        if (rectNextUpgradePacks.Contains(position))
        {
            print("....................");
            if (movingTotalPack < 3)
            {
                movingTotalPack++;
                if (movingTotalPack == 2)
                {
                    iTween.MoveTo(allPacksIn.gameObject, iTween.Hash("x", 0.39, "time", 0.8f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
                }
                else if (movingTotalPack == 3)
                {
                    iTween.MoveTo(allPacksIn.gameObject, iTween.Hash("x", -0.613, "time", 0.8f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
                }
                print("this is nextSelLevel btn 1 : " + movingTotalPack);
            }
        }


        // Packs "prev" is the last carousel button. It goes back to x 0.39, then 1.39.
        Rect rectPrevUpgradePacks = GameObject.Find("prevUpgradePacks").GetComponent<GUITexture>().GetScreenRect();
        if (rectPrevUpgradePacks.Contains(position) && movingTotalPack > 1)
        {
            movingTotalPack--;
            if (movingTotalPack == 1)
            {
                iTween.MoveTo(allPacksIn.gameObject, iTween.Hash("x", 1.39, "time", 0.8f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
            }
            else if (movingTotalPack == 2)
            {
                iTween.MoveTo(allPacksIn.gameObject, iTween.Hash("x", 0.39, "time", 0.8f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
            }
            print("this is prevSelLevel btn : " + movingTotalPack);
        }

        //Selecting main options bikes, helmets, jackets
        Rect rectchooseBike = chooseBike.GetScreenRect();
        // Rebuilds the Start layout. Unlike the other tabs, it neither moves Bikedetails nor
        // schedules Resetbutton. The carousel counters are not reset either, so each strip keeps
        // the x position it had.
        if (rectchooseBike.Contains(position))
        {
            iTween.FadeTo(chooseBike.gameObject, iTween.Hash("alpha", 1, "time", 0.5f, "delay", 0, "easytype", iTween.EaseType.easeInExpo));
            iTween.FadeTo(ChooseHelmat.gameObject, iTween.Hash("alpha", 0.35, "time", 0.5f, "delay", 0, "easytype", iTween.EaseType.easeInExpo));
            iTween.FadeTo(chooseJacket.gameObject, iTween.Hash("alpha", 0.35, "time", 0.5f, "delay", 0, "easytype", iTween.EaseType.easeInExpo));
            iTween.FadeTo(choosePants.gameObject, iTween.Hash("alpha", 0.35, "time", 0.5f, "delay", 0, "easytype", iTween.EaseType.easeInExpo));
            iTween.FadeTo(choosePacks.gameObject, iTween.Hash("alpha", 0.35, "time", 0.5f, "delay", 0, "easytype", iTween.EaseType.easeInExpo));

            iTween.MoveTo(BikesAndBtns.gameObject, iTween.Hash("y", -0.17, "time", 0.5f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
            iTween.MoveTo(HelmatsAndBtns.gameObject, iTween.Hash("y", -0.6, "time", 0.5f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
            iTween.MoveTo(JacketsAndBtns.gameObject, iTween.Hash("y", -0.6, "time", 0.5f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
            iTween.MoveTo(PantsAndBtns.gameObject, iTween.Hash("y", -0.6, "time", 0.5f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
            iTween.MoveTo(PacksAndBtns.gameObject, iTween.Hash("y", -0.6, "time", 0.5f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));

            iTween.MoveTo(allBikesIn.gameObject, iTween.Hash("y", -0.404, "time", 0.5f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
            iTween.MoveTo(allHelmatsIn.gameObject, iTween.Hash("y", -0.7, "time", 0.5f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
            iTween.MoveTo(allJacketsIn.gameObject, iTween.Hash("y", -0.7, "time", 0.5f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
            iTween.MoveTo(allpantsIn.gameObject, iTween.Hash("y", -0.7, "time", 0.5f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
            iTween.MoveTo(allPacksIn.gameObject, iTween.Hash("y", -0.7, "time", 0.5f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));

            print("this is choose bike");
        }

        // Raises the helmet strip to -0.404 and its group to -0.17 and lowers everything else.
        // This is the same shape as the other tab branches, with a different index selected.
        Rect rectHelmat = ChooseHelmat.GetScreenRect();
        if (rectHelmat.Contains(position))
        {
            iTween.MoveTo(allBikesIn.gameObject, iTween.Hash("y", -0.7, "time", 0.5f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
            iTween.MoveTo(allHelmatsIn.gameObject, iTween.Hash("y", -0.404, "time", 0.5f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
            iTween.MoveTo(allJacketsIn.gameObject, iTween.Hash("y", -0.7, "time", 0.5f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
            iTween.MoveTo(allpantsIn.gameObject, iTween.Hash("y", -0.7, "time", 0.5f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
            iTween.MoveTo(allPacksIn.gameObject, iTween.Hash("y", -0.7, "time", 0.5f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));

            iTween.FadeTo(chooseBike.gameObject, iTween.Hash("alpha", 0.35, "time", 0.5f, "delay", 0, "easytype", iTween.EaseType.easeInExpo));
            iTween.FadeTo(ChooseHelmat.gameObject, iTween.Hash("alpha", 1, "time", 0.5f, "delay", 0, "easytype", iTween.EaseType.easeInExpo));
            iTween.FadeTo(chooseJacket.gameObject, iTween.Hash("alpha", 0.35, "time", 0.5f, "delay", 0, "easytype", iTween.EaseType.easeInExpo));
            iTween.FadeTo(choosePants.gameObject, iTween.Hash("alpha", 0.35, "time", 0.5f, "delay", 0, "easytype", iTween.EaseType.easeInExpo));
            iTween.FadeTo(choosePacks.gameObject, iTween.Hash("alpha", 0.35, "time", 0.5f, "delay", 0, "easytype", iTween.EaseType.easeInExpo));

            iTween.MoveTo(BikesAndBtns.gameObject, iTween.Hash("y", -0.6, "time", 0.5f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
            iTween.MoveTo(HelmatsAndBtns.gameObject, iTween.Hash("y", -0.17, "time", 0.5f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
            iTween.MoveTo(JacketsAndBtns.gameObject, iTween.Hash("y", -0.6, "time", 0.5f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
            iTween.MoveTo(PantsAndBtns.gameObject, iTween.Hash("y", -0.6, "time", 0.5f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
            iTween.MoveTo(PacksAndBtns.gameObject, iTween.Hash("y", -0.6, "time", 0.5f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
            print("this is ChooseHelmat");
            // Bikedetails is moved to y 1.5, the same target the back button uses. There is no
            // "islocal" here, so this is the object's own position. The 0.75 s delay lets the
            // strips finish their 0.5 s tween first.
            iTween.MoveTo(GameObject.Find("Bikedetails"), iTween.Hash("y", 1.5f, "time", 0.5, "delay", 0.75, "easeType", iTween.EaseType.easeOutExpo));
            // Invoke calls the method by its string name after 0.5 s, so renaming Resetbutton
            // without changing this string stops the call. Repeated clicks queue more calls, and
            // each one just writes the same fixed values again.
            Invoke("Resetbutton", 0.5f);
        }

        // The jacket tab selects index three: its strip goes to -0.404, its group to -0.17 and its
        // tab to alpha 1.
        Rect rectJacket = chooseJacket.GetScreenRect();
        if (rectJacket.Contains(position))
        {
            iTween.MoveTo(allBikesIn.gameObject, iTween.Hash("y", -0.7, "time", 0.5f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
            iTween.MoveTo(allHelmatsIn.gameObject, iTween.Hash("y", -0.7, "time", 0.5f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
            iTween.MoveTo(allJacketsIn.gameObject, iTween.Hash("y", -0.404, "time", 0.5f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
            iTween.MoveTo(allpantsIn.gameObject, iTween.Hash("y", -0.7, "time", 0.5f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
            iTween.MoveTo(allPacksIn.gameObject, iTween.Hash("y", -0.7, "time", 0.5f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));

            iTween.FadeTo(chooseBike.gameObject, iTween.Hash("alpha", 0.35, "time", 0.5f, "delay", 0, "easytype", iTween.EaseType.easeInExpo));
            iTween.FadeTo(ChooseHelmat.gameObject, iTween.Hash("alpha", 0.35, "time", 0.5f, "delay", 0, "easytype", iTween.EaseType.easeInExpo));
            iTween.FadeTo(chooseJacket.gameObject, iTween.Hash("alpha", 1, "time", 0.5f, "delay", 0, "easytype", iTween.EaseType.easeInExpo));
            iTween.FadeTo(choosePants.gameObject, iTween.Hash("alpha", 0.35, "time", 0.5f, "delay", 0, "easytype", iTween.EaseType.easeInExpo));
            iTween.FadeTo(choosePacks.gameObject, iTween.Hash("alpha", 0.35, "time", 0.5f, "delay", 0, "easytype", iTween.EaseType.easeInExpo));

            iTween.MoveTo(BikesAndBtns.gameObject, iTween.Hash("y", -0.6, "time", 0.5f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
            iTween.MoveTo(HelmatsAndBtns.gameObject, iTween.Hash("y", -0.6, "time", 0.5f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
            iTween.MoveTo(JacketsAndBtns.gameObject, iTween.Hash("y", -0.17, "time", 0.5f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
            iTween.MoveTo(PantsAndBtns.gameObject, iTween.Hash("y", -0.6, "time", 0.5f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
            iTween.MoveTo(PacksAndBtns.gameObject, iTween.Hash("y", -0.6, "time", 0.5f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
            print("this is chooseJacket");
            // Same timing as the helmet tab: 0.75 s delay, then 0.5 s up to y 1.5, with a
            // Resetbutton call after 0.5 s.
            iTween.MoveTo(GameObject.Find("Bikedetails"), iTween.Hash("y", 1.5f, "time", 0.5, "delay", 0.75, "easeType", iTween.EaseType.easeOutExpo));
            Invoke("Resetbutton", 0.5f);
        }

        // The pants tab selects index four, following the same layout rules as the other non-bike
        // tabs.
        Rect rectpants = choosePants.GetScreenRect();
        if (rectpants.Contains(position))
        {
            iTween.MoveTo(allBikesIn.gameObject, iTween.Hash("y", -0.7, "time", 0.5f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
            iTween.MoveTo(allHelmatsIn.gameObject, iTween.Hash("y", -0.7, "time", 0.5f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
            iTween.MoveTo(allJacketsIn.gameObject, iTween.Hash("y", -0.7, "time", 0.5f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
            iTween.MoveTo(allpantsIn.gameObject, iTween.Hash("y", -0.404, "time", 0.5f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
            iTween.MoveTo(allPacksIn.gameObject, iTween.Hash("y", -0.7, "time", 0.5f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));

            iTween.FadeTo(chooseBike.gameObject, iTween.Hash("alpha", 0.35, "time", 0.5f, "delay", 0, "easytype", iTween.EaseType.easeInExpo));
            iTween.FadeTo(ChooseHelmat.gameObject, iTween.Hash("alpha", 0.35, "time", 0.5f, "delay", 0, "easytype", iTween.EaseType.easeInExpo));
            iTween.FadeTo(chooseJacket.gameObject, iTween.Hash("alpha", 0.35, "time", 0.5f, "delay", 0, "easytype", iTween.EaseType.easeInExpo));
            iTween.FadeTo(choosePants.gameObject, iTween.Hash("alpha", 1, "time", 0.5f, "delay", 0, "easytype", iTween.EaseType.easeInExpo));
            iTween.FadeTo(choosePacks.gameObject, iTween.Hash("alpha", 0.35, "time", 0.5f, "delay", 0, "easytype", iTween.EaseType.easeInExpo));

            iTween.MoveTo(BikesAndBtns.gameObject, iTween.Hash("y", -0.6, "time", 0.5f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
            iTween.MoveTo(HelmatsAndBtns.gameObject, iTween.Hash("y", -0.6, "time", 0.5f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
            iTween.MoveTo(JacketsAndBtns.gameObject, iTween.Hash("y", -0.6, "time", 0.5f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
            iTween.MoveTo(PantsAndBtns.gameObject, iTween.Hash("y", -0.17, "time", 0.5f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
            iTween.MoveTo(PacksAndBtns.gameObject, iTween.Hash("y", -0.6, "time", 0.5f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
            print("this is choosePants");
            iTween.MoveTo(GameObject.Find("Bikedetails"), iTween.Hash("y", 1.5f, "time", 0.5, "delay", 0.75, "easeType", iTween.EaseType.easeOutExpo));
            Invoke("Resetbutton", 0.5f);
        }

        // The packs tab selects index five. It raises PacksAndBtns and allPacksIn and lowers the
        // rest.
        Rect rectpacks = choosePacks.GetScreenRect();
        if (rectpacks.Contains(position))
        {
            iTween.MoveTo(allBikesIn.gameObject, iTween.Hash("y", -0.7, "time", 0.5f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
            iTween.MoveTo(allHelmatsIn.gameObject, iTween.Hash("y", -0.7, "time", 0.5f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
            iTween.MoveTo(allJacketsIn.gameObject, iTween.Hash("y", -0.7, "time", 0.5f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
            iTween.MoveTo(allpantsIn.gameObject, iTween.Hash("y", -0.7, "time", 0.5f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
            iTween.MoveTo(allPacksIn.gameObject, iTween.Hash("y", -0.404, "time", 0.5f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));

            iTween.FadeTo(chooseBike.gameObject, iTween.Hash("alpha", 0.35, "time", 0.5f, "delay", 0, "easytype", iTween.EaseType.easeInExpo));
            iTween.FadeTo(ChooseHelmat.gameObject, iTween.Hash("alpha", 0.35, "time", 0.5f, "delay", 0, "easytype", iTween.EaseType.easeInExpo));
            iTween.FadeTo(chooseJacket.gameObject, iTween.Hash("alpha", 0.35, "time", 0.5f, "delay", 0, "easytype", iTween.EaseType.easeInExpo));
            iTween.FadeTo(choosePants.gameObject, iTween.Hash("alpha", 0.35, "time", 0.5f, "delay", 0, "easytype", iTween.EaseType.easeInExpo));
            iTween.FadeTo(choosePacks.gameObject, iTween.Hash("alpha", 1, "time", 0.5f, "delay", 0, "easytype", iTween.EaseType.easeInExpo));

            iTween.MoveTo(BikesAndBtns.gameObject, iTween.Hash("y", -0.6, "time", 0.5f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
            iTween.MoveTo(HelmatsAndBtns.gameObject, iTween.Hash("y", -0.6, "time", 0.5f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
            iTween.MoveTo(JacketsAndBtns.gameObject, iTween.Hash("y", -0.6, "time", 0.5f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
            iTween.MoveTo(PantsAndBtns.gameObject, iTween.Hash("y", -0.6, "time", 0.5f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));
            iTween.MoveTo(PacksAndBtns.gameObject, iTween.Hash("y", -0.17, "time", 0.5f, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo, "islocal", true));

            print("this is choosePacks");
            // Packs shares the Bikedetails exit and delayed reset used by the helmet, jacket and
            // pants tabs.
            iTween.MoveTo(GameObject.Find("Bikedetails"), iTween.Hash("y", 1.5f, "time", 0.5, "delay", 0.75, "easeType", iTween.EaseType.easeOutExpo));
            Invoke("Resetbutton", 0.5f);
        }

        // Checks "Level1" through "Level13" (i runs 1 to 13) and only prints on a hit. Each of the
        // 13 objects must still exist in the scene, because every click looks them up and reads
        // their GUITexture.
        for (int i = 1; i < 14; i++)
        {
            if (GameObject.Find("Level" + i).GetComponent<GUITexture>().GetScreenRect().Contains(position))
            {
                print("this is level btn" + i);
            }
        }
    }
    /// <summary>
    /// Called only through the delayed Invoke from the helmet, jacket, pants and packs tabs. It
    /// resets the purchase controls to their plain state.
    /// </summary>
    private void Resetbutton()
    {
        // Resources.Load looks up "Available" under a Resources folder. The as Texture2D cast
        // gives null if that asset is missing or is not a Texture2D, and the Buy button is then
        // left with no texture.
        GameObject.Find("Buy").GetComponent<GUITexture>().texture = Resources.Load("Available") as Texture2D;
        // Clears the cost label so no price stays on screen after the category changes.
        GameObject.Find("Cost").GetComponent<GUIText>().text = string.Empty;
    }
}
