/*
 * Recolors flies by hooking FlyGraphics sprite creation, drawing and palette application; the
 * hooks are registered once, when the game's mods initialize. InitiateSprites lets the original
 * build its sprites, then grows the array to eleven and replaces every entry. ApplyPalette runs
 * the original and then sets its own colors afterwards.
 */
using System;
using BepInEx;
using Color = UnityEngine.Color;

internal partial class PebbleFlies
{
    /// <summary>
    /// Pink made of RGB 255, 102 and 203 over 255; used only for sprite 10.
    /// </summary>
    private static Color pebblePink = new Color(1.0f, 102.0f / 255.0f, 203.0f / 255.0f);
    private static Color dark = new Color(0.5f, 0.5f, 0.5f);

    public static void HookOn()
    {
        On.FlyGraphics.InitiateSprites += FlyGraphics_InitiateSprites;
        On.FlyGraphics.DrawSprites += FlyGraphics_DrawSprites;
        On.FlyGraphics.ApplyPalette += FlyGraphics_ApplyPalette;
    }

    private static void FlyGraphics_ApplyPalette(On.FlyGraphics.orig_ApplyPalette orig, FlyGraphics self, RoomCamera.SpriteLeaser sLeaser, RoomCamera rCam, RoomPalette palette)
    {
        orig(self, sLeaser, rCam, palette);
        // Set after orig runs, so these values are the ones that remain: white, half-transparent
        // wings at indices 0 and 1.
        for (int i = 0; i < 2; i++)
        {
            sLeaser.sprites[i].color = Color.white;
            sLeaser.sprites[i].alpha = 0.5f;
        }
        sLeaser.sprites[2].color = Color.white;
        sLeaser.sprites[6].color = Color.white;
        // i runs 3 to 5, and i + 4 covers 7 to 9, so both mirrored sets are darkened in one loop;
        // sprite 10 keeps the pink it was created with.
        for (int i = 3; i < 6; i++)
        {
            sLeaser.sprites[i].color = dark;
            sLeaser.sprites[i + 4].color = dark;
        }
    }

    private static void FlyGraphics_InitiateSprites(On.FlyGraphics.orig_InitiateSprites orig, FlyGraphics self, RoomCamera.SpriteLeaser sLeaser, RoomCamera rCam)
    {
        orig(self, sLeaser, rCam);
        // Resize keeps the existing entries and adds empty slots up to index 10; each of the
        // eleven is assigned below.
        Array.Resize(ref sLeaser.sprites, 11);
        sLeaser.sprites[0] = new FSprite("FlyWing", true) { alpha = 0.5f };
        sLeaser.sprites[0].anchorY = 0f;
        sLeaser.sprites[1] = new FSprite("FlyWing", true) { alpha = 0.5f };
        sLeaser.sprites[1].anchorY = 0f;
        sLeaser.sprites[10] = new FSprite("Circle20", true) { scaleX = 5f / 9f, scaleY = 5f / 11f, color = pebblePink };
        sLeaser.sprites[2] = new FSprite("pixel", true) { color = Color.white };
        sLeaser.sprites[3] = new FSprite("Circle20", true) { color = dark };
        sLeaser.sprites[4] = new FSprite("Circle20", true) { color = dark };
        sLeaser.sprites[5] = new FSprite("LizardScaleA1", true) { color = dark };
        sLeaser.sprites[5].anchorY = 0f;
        sLeaser.sprites[5].scaleY = 0.8f;
        // A negative scaleX mirrors this sprite against sprite 9.
        sLeaser.sprites[5].scaleX = -0.75f;
        sLeaser.sprites[6] = new FSprite("pixel", true) { color = Color.white };
        sLeaser.sprites[7] = new FSprite("Circle20", true) { color = dark };
        sLeaser.sprites[8] = new FSprite("Circle20", true) { color = dark };
        sLeaser.sprites[9] = new FSprite("LizardScaleA1", true) { color = dark };
        sLeaser.sprites[9].anchorY = 0f;
        sLeaser.sprites[9].scaleY = 0.8f;
        sLeaser.sprites[9].scaleX = 0.75f;
        // Runs after the array is filled so that all eleven sprites are added.
        self.AddToContainer(sLeaser, rCam, null);
    }
}

[BepInPlugin("dordedor.pebbleflies", "PebbleFlies", "1.0.0")]
public class Plugin : BaseUnityPlugin
{
    private bool loaded = false;

    private void OnEnable()
    {
        On.RainWorld.OnModsInit += RainWorld_OnModsInit;
    }

    private void RainWorld_OnModsInit(On.RainWorld.orig_OnModsInit orig, RainWorld self)
    {
        orig(self);
        // Keeps the hooks from being added a second time if OnModsInit runs again.
        if (loaded) { return; }
        PebbleFlies.HookOn();
        loaded = true;
    }
}
