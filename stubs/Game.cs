// A plain stand-in for the game, BepInEx, Unity and Futile: only what the mod calls.
using System;
using System.Reflection;
using UnityEngine;
using SpriteLeaser = RoomCamera.SpriteLeaser;

namespace BepInEx
{
    public class BepInPlugin : Attribute { public BepInPlugin(string GUID, string Name, string Version) { } }

    // Calls OnEnable, as Unity does on enabling a component.
    public class BaseUnityPlugin { public BaseUnityPlugin() => GetType().GetMethod("OnEnable", BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null); }
}

namespace UnityEngine
{
    /// <summary>
    /// Has no alpha field, unlike Unity's Color, which also holds a.
    /// </summary>
    public struct Color
    {
        public float r, g, b;
        public Color(float r, float g, float b) { this.r = r; this.g = g; this.b = b; }
        public static Color white => new Color(1f, 1f, 1f);
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        /// <summary>
        /// Does not clamp t, unlike Unity, which clamps it to 0..1 first.
        /// </summary>
        public static Vector2 Lerp(Vector2 a, Vector2 b, float t) => new Vector2(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t);
    }
}

public class FContainer { }

public class FSprite
{
    public string elementName;
    public float x, y, anchorY, scaleX = 1f, scaleY = 1f, alpha = 1f;
    public Color color = Color.white;
    public FSprite(string elementName, bool quadType) { this.elementName = elementName; }
}

public class RainWorld { public void OnModsInit() => On.RainWorld.OnModsInit?.Invoke(delegate { }, this); }

public class BodyChunk { public Vector2 pos, lastPos; }
public class Fly { public BodyChunk firstChunk; }
public class RoomPalette { }
public class RoomCamera { public class SpriteLeaser { public FSprite[] sprites; } }

public class FlyGraphics
{
    public Fly fly;
    /// <summary>
    /// Each hook gets an empty orig, so calling orig does nothing here, unlike the game, where orig
    /// runs the original method.
    /// </summary>
    public void InitiateSprites(SpriteLeaser sLeaser, RoomCamera rCam) => On.FlyGraphics.InitiateSprites?.Invoke(delegate { }, this, sLeaser, rCam);
    public void DrawSprites(SpriteLeaser sLeaser, RoomCamera rCam, float timeStacker, Vector2 camPos) => On.FlyGraphics.DrawSprites?.Invoke(delegate { }, this, sLeaser, rCam, timeStacker, camPos);
    public void ApplyPalette(SpriteLeaser sLeaser, RoomCamera rCam, RoomPalette palette) => On.FlyGraphics.ApplyPalette?.Invoke(delegate { }, this, sLeaser, rCam, palette);
    public void AddToContainer(SpriteLeaser sLeaser, RoomCamera rCam, FContainer newContainer) { }
}

// Fields, so a test can count hooks.
namespace On
{
    public static class RainWorld
    {
        public delegate void orig_OnModsInit(global::RainWorld self);
        public static Action<orig_OnModsInit, global::RainWorld> OnModsInit;
    }

    public static class FlyGraphics
    {
        public delegate void orig_InitiateSprites(global::FlyGraphics self, SpriteLeaser sLeaser, RoomCamera rCam);
        public static Action<orig_InitiateSprites, global::FlyGraphics, SpriteLeaser, RoomCamera> InitiateSprites;
        public delegate void orig_DrawSprites(global::FlyGraphics self, SpriteLeaser sLeaser, RoomCamera rCam, float timeStacker, Vector2 camPos);
        public static Action<orig_DrawSprites, global::FlyGraphics, SpriteLeaser, RoomCamera, float, Vector2> DrawSprites;
        public delegate void orig_ApplyPalette(global::FlyGraphics self, SpriteLeaser sLeaser, RoomCamera rCam, RoomPalette palette);
        public static Action<orig_ApplyPalette, global::FlyGraphics, SpriteLeaser, RoomCamera, RoomPalette> ApplyPalette;
    }
}
