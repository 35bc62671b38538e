/*
 * Checks the fly hooks after mod init has run twice: each hook is added once, and the sprites they
 * create, colour and place match fixed strings.
 */
using System;
using UnityEngine;
using Xunit;

public class PebbleFliesTests
{
    private readonly RoomCamera.SpriteLeaser sLeaser = new RoomCamera.SpriteLeaser();
    private readonly FlyGraphics flyGraphics = new FlyGraphics { fly = new Fly { firstChunk = new BodyChunk { lastPos = new Vector2(8f, 4f), pos = new Vector2(16f, 8f) } } };

    /// <summary>
    /// A static constructor runs once for the class, so plugin creation and both mod inits happen
    /// before any test.
    /// </summary>
    static PebbleFliesTests()
    {
        new Plugin();
        new RainWorld().OnModsInit();
        new RainWorld().OnModsInit();
    }

    /// <summary>
    /// xUnit makes a new instance per test, so each test starts from freshly initiated sprites.
    /// </summary>
    public PebbleFliesTests() => flyGraphics.InitiateSprites(sLeaser, null);

    [Fact]
    public void LoadingAddsEachFlyHookOnce()
    {
        // A hook field that is still null makes GetInvocationList throw, so a missing hook fails
        // too.
        Assert.All(new Delegate[] { On.FlyGraphics.InitiateSprites, On.FlyGraphics.DrawSprites, On.FlyGraphics.ApplyPalette }, hooks => Assert.Single(hooks.GetInvocationList()));
    }

    [Fact]
    public void CreatingAndColouringAFly()
    {
        flyGraphics.ApplyPalette(sLeaser, null, null);
        // The #.## format drops leading and trailing zeros, so 0.5 prints as .5 and 1 as 1.
        Assert.Equal("FlyWing:1x1:1,1,1:.5 FlyWing:1x1:1,1,1:.5 pixel:1x1:1,1,1:1 Circle20:1x1:.5,.5,.5:1 Circle20:1x1:.5,.5,.5:1 LizardScaleA1:-.75x.8:.5,.5,.5:1 pixel:1x1:1,1,1:1 Circle20:1x1:.5,.5,.5:1 Circle20:1x1:.5,.5,.5:1 LizardScaleA1:.75x.8:.5,.5,.5:1 Circle20:.56x.45:1,.4,.8:1",
            string.Join(" ", Array.ConvertAll(sLeaser.sprites, s => $"{s.elementName}:{s.scaleX:#.##}x{s.scaleY:#.##}:{s.color.r:#.##},{s.color.g:#.##},{s.color.b:#.##}:{s.alpha:#.#}")));
    }

    /// <summary>
    /// The body lands at (9, 3); sprites 2 to 5 move to x 4 and 6 to 9 to x 14.
    /// </summary>
    [Fact]
    public void DrawingPlacesSetsEitherSideOfTheBody()
    {
        flyGraphics.DrawSprites(sLeaser, null, 0.25f, new Vector2(1f, 2f));
        // A quarter of (8, 4) to (16, 8), less camPos.
        Assert.Equal("9,3 9,3 4,3 4,3 4,3 4,3 14,3 14,3 14,3 14,3 9,3", string.Join(" ", Array.ConvertAll(sLeaser.sprites, s => $"{s.x},{s.y}")));
    }
}
