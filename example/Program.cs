// The host's part, as Unity would do it: build the ADS scene, start its behaviours, run its clock
// and press its buttons, one typed command a line, until the end of input.
using System;
using System.Globalization;
using UnityEngine;

// The scene's ad anchor, which ADSScene uses as the place of its custom ad.
var scene = new ADSScene { m_ADS = new RectTransform { position = new Vector3(320, 900, 0) } };
var ads = new Ads { waitPanel = new GameObject("WaitPanel"), textPanel = new GameObject("TextPanel") };
PlayerLoop.Start(scene);
PlayerLoop.Start(ads);
// Starts the clock, so that Invokes due in the first second run before any command is read.
PlayerLoop.Advance(1);

string line;
while ((line = Console.ReadLine()) != null)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0)
        continue;
    // A "wait" with no number is not treated as a wait. It falls through to the method lookup
    // below.
    if (words[0] == "wait" && words.Length > 1)
        PlayerLoop.Advance(float.Parse(words[1], CultureInfo.InvariantCulture));
    else if (words[0] == "ClickShowRewardedVideo")
        scene.ClickShowRewardedVideo(() => Console.WriteLine("Reward given for the rewarded video"));
    else if (words[0] == "ShowRewardedAd")
        ads.ShowRewardedAd(() => Console.WriteLine("Reward given for the Monetization ad"), ads.ShowWaitPanel);
    else if (typeof(ADSScene).GetMethod(words[0], Type.EmptyTypes) is { } click)
        click.Invoke(scene, null);
    else if (typeof(Ads).GetMethod(words[0], Type.EmptyTypes) is { } show)
        show.Invoke(ads, null);
    else
        Console.WriteLine("Unknown command: " + words[0]);
}
