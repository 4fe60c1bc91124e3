// Plays the engine's part for src/UnityAds.cs. An argument naming a ShowResult sets how the ads after it end;
// any other presses that UnityAds button, runs one frame and prints the counts and the popup.
using System;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

var canvas = new GameObject("Canvas");
var uimanager = canvas.AddComponent<UImanager>();
uimanager.PopupText = new Text();
var ads = canvas.AddComponent<UnityAds>();
ads.RewardsCoins = new Text();
ads.RewardsKeys = new Text();
canvas.SendMessage("Start");
foreach (var arg in args)
{
    if (Enum.TryParse(arg, out ShowResult result))
    {
        Advertisement.Result = result;
    }
    else
    {
        canvas.SendMessage(arg);
        canvas.SendMessage("Update");
        Console.WriteLine($"{arg}: coins {ads.RewardsCoins.text}, keys {ads.RewardsKeys.text}, popup {uimanager.PopupText.text}");
    }
}
