// The start: loads the Main Menu, buys each product given and prints the result.
using UnityEngine;
using UnityEngine.UI;

Application.loadedLevelName = "Main Menu";
Application.scene = () =>
{
    MonoBehaviour.Create<MainScreen>().coinsText = new Text();
    MonoBehaviour.Create<OpenIABTest>();
    MonoBehaviour.Create<InAppController>();
};
Application.LoadLevel(0);
foreach (string id in args)
    InAppController.instance.PurchaseProduct(id);
MonoBehaviour.print("Coins: " + Game.noOfCoinsLeft + ", themes unlocked: " + Game.isAllThemeUnlocked);
