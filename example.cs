/*
 * Creates the plugin, runs mod init twice, then builds, colours and draws one fly and prints each
 * sprite.
 */
#:project src/PebbleFlies.csproj
using UnityEngine;

// The game may run OnModsInit twice.
new Plugin();
new RainWorld().OnModsInit();
new RainWorld().OnModsInit();
FlyGraphics flyGraphics = new FlyGraphics { fly = new Fly { firstChunk = new BodyChunk { pos = new Vector2(90f, 60f) } } };
RoomCamera.SpriteLeaser sLeaser = new RoomCamera.SpriteLeaser();
flyGraphics.InitiateSprites(sLeaser, null);
flyGraphics.ApplyPalette(sLeaser, null, null);
// At time 1 the body sits at pos, so sprites land at (50, 10), with the side sets at x 45 and 55.
flyGraphics.DrawSprites(sLeaser, null, 1f, new Vector2(40f, 50f));
foreach (FSprite sprite in sLeaser.sprites)
{
    Console.WriteLine($"{sprite.elementName} at {sprite.x},{sprite.y} scale {sprite.scaleX:0.##}x{sprite.scaleY:0.##} colour {sprite.color.r:0.##},{sprite.color.g:0.##},{sprite.color.b:0.##} alpha {sprite.alpha}");
}
