/*
 * Tests InAppController's purchase paths. Each test builds a scene of the four scripts, sets
 * OpenIAB.paid, and then reads back the labels, the Game fields and PlayerPrefs. All of this state
 * is static and shared, so Dispose resets the store to unpaid, restores the coins, and clears the
 * theme flag and the IAP marker after every test.
 */
using OnePF;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class InAppControllerTests : System.IDisposable
{
    /// <summary>
    /// xUnit creates a new instance for each test, so expected totals are measured from whatever
    /// coin count that test started with.
    /// </summary>
    int coins = Game.noOfCoinsLeft;

    /// <summary>
    /// Each Create runs Awake at once, so every static instance is set before the labels are
    /// attached and before any purchase runs.
    /// </summary>
    static InAppController LoadLevel(string name)
    {
        Application.loadedLevelName = name;
        Application.scene = () =>
        {
            MonoBehaviour.Create<MainScreen>().coinsText = new Text();
            MonoBehaviour.Create<GUIManager>().coinsText = new Text();
            MonoBehaviour.Create<OpenIABTest>();
            MonoBehaviour.Create<InAppController>();
        };
        Application.LoadLevel(0);
        return InAppController.instance;
    }

    public void Dispose()
    {
        OpenIAB.paid = false;
        Game.noOfCoinsLeft = coins;
        Game.isAllThemeUnlocked = 0;
        Game.SaveGameSettings();
        PlayerPrefs.SetInt("Has Done IAP", InAppController.hasDoneIap = 0);
    }

    [Fact]
    public void StartUsesTheStoreAndReadsHasDoneIap()
    {
        PlayerPrefs.SetInt("Has Done IAP", 1);
        Assert.False(LoadLevel("Main Menu").isTesting);
        Assert.Equal(1, InAppController.hasDoneIap);
    }

    [Fact]
    public void PaidCoinPackIsGivenShownAndSaved()
    {
        OpenIAB.paid = true;
        LoadLevel("Main Menu").PurchaseProduct(InAppController.coinPack1IAPIdentifier);
        Assert.Equal((coins + 10000).ToString(), MainScreen.instance.coinsText.text);
        Assert.Equal(coins + 10000, PlayerPrefs.GetInt("noOfCoinsLeft", 0));
        Assert.Equal(1, PlayerPrefs.GetInt("Has Done IAP", 0));
    }

    [Fact]
    public void PaidThemesAreSavedAndTheLevelLoadsAgainOnce()
    {
        OpenIAB.paid = true;
        InAppController before = LoadLevel("Slots");
        before.PurchaseProduct(InAppController.unlockAllThemeIdentifier);
        Assert.Equal(1, PlayerPrefs.GetInt("isAllThemeUnlocked", 0));
        // Buying themes in the Slots level loads the level again, and that replaces the
        // controller.
        Assert.NotSame(before, InAppController.instance);
        InAppController.instance.PurchaseProduct(InAppController.coinPack5IAPIdentifier);
        // The label shows the starting coins plus 550000, which is the total for the fifth pack.
        Assert.Equal((coins + 550000).ToString(), GUIManager.instance.coinsText.text);
    }

    [Fact]
    public void UnpaidPurchaseGivesAndSavesNothing()
    {
        LoadLevel("Main Menu").PurchaseProduct(InAppController.unlockAllThemeIdentifier);
        Assert.Equal(0, PlayerPrefs.GetInt("isAllThemeUnlocked", 0));
    }

    [Fact]
    public void TestingModeGivesTheProductAfterTheDelay()
    {
        InAppController controller = LoadLevel("Main Menu");
        controller.isTesting = true;
        controller.PurchaseProduct(InAppController.coinPack3IAPIdentifier);
        // Nothing is granted at once while isTesting is set.
        Assert.Equal(coins, Game.noOfCoinsLeft);
        // The wait of 3.5 seconds is longer than the testing delay; the grant runs on the stub's
        // background thread.
        System.Threading.Thread.Sleep(3500);
        Assert.Equal(coins + 80000, Game.noOfCoinsLeft);
    }
}
