/*
 * Runs the garage showroom and coin code through the game's scene builders, then checks saved
 * PlayerPrefs, on-screen labels and which objects exist. Each test writes its PlayerPrefs before
 * the scene is built and stepped, because the first assertions already show the stored car and
 * ownership. Showroom steps once after building so that start-up code has run before any check.
 * Car packs the visible state of the current model into one tuple, so a whole model can be
 * compared in one assertion. Coin totals are read from both PlayerPrefs and the labels, which
 * shows the two stay in step.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

public class GarageTests : GameTest
{
    /// <summary>
    /// Builds the garage and steps once, so the scripts' start-up code has run before anything is
    /// read. The returned scroller is the object that next and prevoius are called on.
    /// </summary>
    static scoll_car_models Showroom()
    {
        scoll_car_models scroller = Scenes.Garage();
        Engine.Step();
        return scroller;
    }

    /// <summary>Name, price, booster label, whether the lock shows, and how many bars are red.</summary>
    static (string, string, string, bool, int) Car()
    {
        // Reads the first nine children of "pickup" and counts the red ones, which gives the last
        // tuple slot: 1 for the first model up to 9 for the ninth. GetChild throws if there are
        // fewer than nine children.
        Transform bars = GameObject.Find("pickup").transform;
        return (Text("carname"), Text("price_text"), Text("booster"), GameObject.Find("lock") != null,
            Enumerable.Range(0, 9).Count(i => bars.GetChild(i).GetComponent<Image>().color == Color.red));
    }

    [Fact]
    public void ShowroomShowsTheChosenCarOnEntry()
    {
        // car_name 3 picks the third model, and navy_blue at 1 is what makes it show as owned: no
        // lock, no price tag and no buy button.
        PlayerPrefs.SetInt("car_name", 3);
        PlayerPrefs.SetInt("navy_blue", 1);
        Showroom();
        Assert.Equal(("PACER-T", "1600", "3x", false, 3), Car());
        Assert.True(GameObject.Find("Capsule").transform.GetChild(2).gameObject.activeInHierarchy);
        Assert.Null(GameObject.Find("car_price"));
        Assert.Null(GameObject.Find("buynow"));

        // The same car_name also decides which car appears in the level. With 2, only the second
        // of the first three cars is active, together with hotspot index 1 (zero-based).
        Engine.Reset();
        PlayerPrefs.SetInt("car_name", 2);
        Scenes.Level();
        Engine.Step();
        car_enabler enabler = Object.FindObjectOfType<car_enabler>();
        Assert.Equal(new[] { false, true, false }, enabler.cars.Take(3).Select(c => c.activeInHierarchy));
        Assert.True(enabler.hotspots[1].activeInHierarchy);
    }

    [Fact]
    public void BrowsingStepsThroughNineCarsWithoutWrapping()
    {
        // Tocus at 1 makes the second model (ZEUS) the only one shown without a lock. PACER-T
        // keeps its lock here because navy_blue is not set.
        PlayerPrefs.SetInt("Tocus", 1);
        scoll_car_models scroller = Showroom();
        Assert.Equal(("MAZDA-TX", "FREE", "1x", true, 1), Car());
        scroller.next();
        Assert.Equal(("ZEUS", "800", "2x", false, 2), Car());
        scroller.next();
        Assert.Equal(("PACER-T", "1600", "3x", true, 3), Car());
        // Seven presses move from the third model to the ninth. From the eighth, eight presses
        // back is one more than needed, and the first model still shows, so browsing stops at both
        // ends instead of wrapping.
        for (int i = 0; i < 7; i++) scroller.next();
        Assert.Equal(("LIGHT WAVE", "6400", "9x", true, 9), Car());
        // car_name follows the shown model and counts from 1 (9 for the ninth), while myobjs
        // counts from 0 (index 8).
        Assert.Equal(9, PlayerPrefs.GetInt("car_name"));
        Assert.True(scroller.myobjs[8].activeInHierarchy);
        scroller.prevoius();
        Assert.Equal(("SPEED-X", "5600", "8x", true, 8), Car());
        for (int i = 0; i < 8; i++) scroller.prevoius();
        Assert.Equal(("MAZDA-TX", "FREE", "1x", true, 1), Car());
        Assert.Equal(1, PlayerPrefs.GetInt("car_name"));
        Assert.True(scroller.myobjs[0].activeInHierarchy);
        Assert.Single(scroller.myobjs, m => m.activeInHierarchy);
    }

    [Fact]
    public void BuyingACarTakesItsPriceAndSavesItUnderTheModelsName()
    {
        // 1000 coins minus ZEUS's 800 leaves the 200 checked below.
        PlayerPrefs.SetInt("coins", 1000);
        scoll_car_models scroller = Showroom();
        scroller.next();
        Object.FindObjectOfType<purchase_car>().purchase();
        Assert.Equal(200, PlayerPrefs.GetInt("coins"));
        Assert.Equal("200", Text("coins"));
        // The purchase is saved as 1 under the model's own key (Tocus for the second model), and
        // the lock, price tag and buy button are all gone.
        Assert.Equal(1, PlayerPrefs.GetInt("Tocus"));
        Assert.Null(GameObject.Find("lock") ?? GameObject.Find("car_price") ?? GameObject.Find("buynow"));
        Assert.Equal("buy", Played.Last().name);

        // Buying the free first model saves its key yellow1 and leaves the coins at 200.
        scroller.prevoius();
        Object.FindObjectOfType<purchase_car>().purchase();
        Assert.Equal(1, PlayerPrefs.GetInt("yellow1"));
        Assert.Equal(200, PlayerPrefs.GetInt("coins"));
    }

    [Fact]
    public void BuyingWithTooFewCoinsTakesNothing()
    {
        // 799 is one coin short of 800, so the purchase is refused. The not-enough-coins canvas
        // shows, and neither the coins nor Tocus change.
        PlayerPrefs.SetInt("coins", 799);
        Showroom().next();
        Object.FindObjectOfType<purchase_car>().purchase();
        Assert.True(Shown("Not_Coins_Canvas"));
        Assert.Equal(799, PlayerPrefs.GetInt("coins"));
        Assert.Equal(0, PlayerPrefs.GetInt("Tocus"));
        Assert.NotNull(GameObject.Find("lock"));
    }

    [Fact]
    public void PurchaseConfirmationTakesTheShownPrice()
    {
        PlayerPrefs.SetInt("coins", 1000);
        Showroom().next();
        // The confirmation canvas is opened by hand. purchase_yes then charges the shown model's
        // price (800), closes the canvas and sets the status to UNLOCKED.
        GameObject.Find("Purchase_Canvas").GetComponent<Canvas>().enabled = true;
        Object.FindObjectOfType<Buttons_Event>().purchase_yes();
        Assert.Equal(200, PlayerPrefs.GetInt("coins"));
        Assert.False(Shown("Purchase_Canvas"));
        Assert.Equal("UNLOCKED", Text("status"));
    }

    [Fact]
    public void ChoosingACarLetsTheModesLoad()
    {
        Showroom();
        Buttons_Event b = Object.FindObjectOfType<Buttons_Event>();
        // Before a car is chosen, the modes button only opens the car prompt. After Select_car
        // saves selected and car_name1, the same button closes the prompt and loads playing_modes
        // one step later.
        b.plaing_modes();
        Assert.True(Shown("select_car_popup"));
        b.close_select_car_popup();
        b.Select_car();
        Assert.Equal(1, PlayerPrefs.GetInt("selected"));
        Assert.Equal(1, PlayerPrefs.GetInt("car_name1"));
        Assert.Null(GameObject.Find("tick"));
        b.plaing_modes();
        Assert.False(Shown("select_car_popup"));
        Engine.Step();
        Assert.Equal("playing_modes", Application.loadedLevelName);
    }

    [Fact]
    public void GarageBackKeyClosesPopupsThenGoesHome()
    {
        Showroom();
        // Back closes the not-enough-coins popup first, then the car prompt. Only when nothing is
        // open does it show the loading canvas, and Home loads on the next step.
        GameObject.Find("Not_Coins_Canvas").GetComponent<Canvas>().enabled = true;
        GameObject.Find("select_car_popup").GetComponent<Canvas>().enabled = true;
        Back();
        Assert.False(Shown("Not_Coins_Canvas"));
        Assert.True(Shown("select_car_popup"));
        Back();
        Assert.False(Shown("select_car_popup"));
        Assert.False(Shown("Loading_Canvas"));
        Back();
        Assert.True(Shown("Loading_Canvas"));
        Engine.Step();
        Assert.Equal("Home", Application.loadedLevelName);
    }

    [Fact]
    public void CoinsAreSavedShownAddedAndSpentOnlyWhenCovered()
    {
        // Builds a small scene inline with two labels that both get CoinText, so both take part in
        // the coin display. The bonus_money reward of 70 reaches coinadder after the first step.
        PlayerPrefs.SetInt("coins", 300);
        Engine.Load(() =>
        {
            Objects.Label("coins", "", null, "CoinText");
            Objects.Label("coins_too", "", null, "CoinText");
            Objects.Add<CoinManager>("coin_manager");
            Objects.Add<coins_shower>("coin_shower");
            Objects.Add<bonus_money>("bonus").bonus_reward = 70;
        });
        // coins_too already shows 300 before any step, so the saved total is on the labels as soon
        // as loading returns.
        Assert.Equal("300", Text("coins_too"));
        Engine.Step();
        Assert.Equal(70, PlayerPrefs.GetInt("coinadder"));
        CoinManager.AddCoins(50);
        Assert.Equal((350, "350", "350"), (PlayerPrefs.GetInt("coins"), Text("coins"), Text("coins_too")));
        // 351 is one more than the 350 held, so nothing is taken. 100 is covered and leaves 250 in
        // PlayerPrefs, in CoinManager.coins and on both labels.
        CoinManager.GrabCoins(351);
        Assert.Equal(350, CoinManager.GetCoins());
        CoinManager.GrabCoins(100);
        Assert.Equal((250, 250, "250", "250"), (PlayerPrefs.GetInt("coins"), CoinManager.coins, Text("coins"), Text("coins_too")));
        CoinManager.AddCoins(10);
        Assert.Equal(260, CoinManager.GetCoins());
    }
}
