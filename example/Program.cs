// Plays the engine's part, and the data server's, whose answer sets the country code.
using System;
using System.Reflection;
using TelraTia.BBDrift;
using TelraTia.BBDrift.AppLauncher;
using TelraTia.BBDrift.Common;
using UnityEngine;

// Load reads the pack file from the streaming assets folder; each pack and the starting key are
// printed.
CharacterPacksConfiguration packs = new CharacterPacksConfiguration();
packs.Load();
foreach (CharacterPacksConfiguration.CharacterPackData pack in packs.Data.Packs)
{
    Console.WriteLine($"Pack {pack.Key}: {pack.Character}, {pack.DaysAvailable} days");
}
Console.WriteLine($"Starting pack: {packs.Data.StartingPackKey}");

BudgeSprite sprite = new BudgeSprite();
BundleSpriteLoader loader = new BundleSpriteLoader();
// The loader's settings are non-public fields, so they are filled through reflection before Awake
// is sent.
foreach ((string name, object value) in new (string, object)[] { ("m_Sprite", sprite), ("m_AtlasName", "MainAtlas"), ("m_SpriteName", "Flag"), ("m_CustomMaterial", new Material()) })
{
    typeof(BundleSpriteLoader).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(loader, value);
}
loader.SendMessage("Awake");
Console.WriteLine($"Sprite {sprite.SpriteName}, texture {sprite.MeshRenderer.sharedMaterial.mainTexture.name}");

// Prints each flow action with the game time at which it fired.
FlowManager.Instance.ActionTriggered += action => Console.WriteLine($"{Time.time:0.00} s: {action}");
BBAdvertisementWarningView view = new BBAdvertisementWarningView();
view.SendMessage("OnViewOpened");
// 720 frames at 1/60 s give 12 seconds of game time; at frame 120, two seconds in, the first
// command-line argument, if given, becomes the country code.
for (int frame = 1; frame <= 720; frame++)
{
    if (frame == 120 && args.Length > 0)
    {
        DataServerClient.Instance.ClientCountryCode = args[0];
    }
    MonoBehaviour.Tick(1f / 60);
}
view.SendMessage("OnDestroy");
