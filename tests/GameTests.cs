/*
 * Drives the warning view, the character-pack configuration and the sprite loader by hand, sending
 * their messages and ticking frames at 60 per second, and compares what they produce with expected
 * values. Game time, the flow event and the country code are static and shared across tests, so
 * each test measures time from its own start and puts the shared values back when done.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Newtonsoft.Json;
using TelraTia.BBDrift;
using TelraTia.BBDrift.AppLauncher;
using TelraTia.BBDrift.Common;
using TelraTia.JsonUtilities;
using UnityEngine;
using Xunit;

public class GameTests
{
    /// <summary>
    /// The country code is XX until frame 120, two seconds in, and then takes the case's value.
    /// With CA, the action is expected at 2 s. With XX, it is expected at 10 s. When the view is
    /// destroyed at frame 300, five seconds in, no action is expected.
    /// </summary>
    [Theory]
    [InlineData("CA", 720, "GO_TO_START_AD_LEGAL_MESSAGE 2")]
    [InlineData("XX", 720, "GO_TO_START_AD_LEGAL_MESSAGE 10")]
    [InlineData("XX", 300, "")]
    public void WarningViewOpensTheLegalMessageOnTheCodeOrAfterTenSeconds(string code, int destroyFrame, string expected)
    {
        List<string> actions = new List<string>();
        // Time.time keeps growing across tests, so elapsed time is taken from this start; the
        // format rounds it to whole seconds.
        float start = Time.time;
        Action<string> listener = action => actions.Add($"{action} {Time.time - start:0}");
        FlowManager.Instance.ActionTriggered += listener;
        BBAdvertisementWarningView view = new BBAdvertisementWarningView();
        view.SendMessage("OnViewOpened");
        // 720 frames are 12 seconds, enough to pass the 10-second case.
        for (int frame = 1; frame <= 720; frame++)
        {
            DataServerClient.Instance.ClientCountryCode = frame < 120 ? "XX" : code;
            if (frame == destroyFrame)
            {
                view.SendMessage("OnDestroy");
            }
            MonoBehaviour.Tick(1f / 60);
        }
        // The flow manager and data server client are shared singletons, so the listener is
        // removed and the code is reset to XX for the tests that follow.
        FlowManager.Instance.ActionTriggered -= listener;
        DataServerClient.Instance.ClientCountryCode = "XX";
        Assert.Equal(expected, string.Join(", ", actions));
    }

    [Fact]
    public void DestroyingAnUnopenedWarningViewDoesNotThrow()
    {
        // OnDestroy is sent without OnViewOpened having been sent first.
        new BBAdvertisementWarningView().SendMessage("OnDestroy");
    }

    [Fact]
    public void CharacterPacksLoadFromTheFileAndRefreshWhole()
    {
        CharacterPacksConfiguration configuration = new CharacterPacksConfiguration();
        // Load reads Filename plus .json from the streaming assets folder; the expectations below
        // depend on that file's contents.
        configuration.Load();
        Assert.Equal(CarUtilities.eCars.Falcon, configuration.Data.Packs[1].Character);
        Assert.Equal("CometPack", configuration.Data.StartingPackKey);
        // The base Refresh ignores the entry unless CanRefresh is true, so this passes only if the
        // configuration allows refreshing. The single pack expected afterwards shows that the
        // entry replaces the data rather than merging into it.
        configuration.Refresh(new JSONFile("{ \"Packs\": [ { \"Character\": \"Rocket\" } ] }"));
        Assert.Equal(CarUtilities.eCars.Rocket, Assert.Single(configuration.Data.Packs).Character);
        JSONFile unknown = new JSONFile("{ \"Packs\": [ { \"Character\": \"Nobody\" } ] }");
        // A character name outside eCars is expected to fail conversion with a JSON exception.
        Assert.ThrowsAny<JsonException>(() => configuration.Refresh(unknown));
    }

    [Theory]
    [InlineData("MainAtlas", "MainAtlasTexture")]
    [InlineData("NoSuchAtlas", null)]
    public void SpriteLoaderGivesTheCustomMaterialTheAtlasTexture(string atlasName, string texture)
    {
        BudgeSprite sprite = new BudgeSprite();
        Material customMaterial = new Material();
        BundleSpriteLoader loader = new BundleSpriteLoader();
        foreach ((string name, object value) in new (string, object)[] { ("m_Sprite", sprite), ("m_AtlasName", atlasName), ("m_SpriteName", "Flag"), ("m_CustomMaterial", customMaterial) })
        {
            // The loader's fields are non-public, so they are set through reflection before Awake
            // is sent.
            typeof(BundleSpriteLoader).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(loader, value);
        }
        loader.SendMessage("Awake");
        // With an atlas that does not exist, the material is expected to get no texture, and the
        // sprite must not be switched to the custom material.
        Assert.Equal(texture, customMaterial.mainTexture?.name);
        Assert.Equal(texture != null, sprite.MeshRenderer.sharedMaterial == customMaterial);
    }
}
