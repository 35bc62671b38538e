/*
 * After the game's own fly drawing, every sprite is moved to the fly's interpolated screen
 * position, then two sets of four are pushed sideways; at least 11 sprites must exist.
 */
using Vector2 = UnityEngine.Vector2;

internal partial class PebbleFlies
{
    private static void FlyGraphics_DrawSprites(On.FlyGraphics.orig_DrawSprites orig, FlyGraphics self, RoomCamera.SpriteLeaser sLeaser, RoomCamera rCam, float timeStacker, Vector2 camPos)
    {
        orig(self, sLeaser, rCam, timeStacker, camPos);
        // timeStacker 0.25 from (8, 4) to (16, 8) gives (10, 5).
        Vector2 bodyPosition = Vector2.Lerp(self.fly.firstChunk.lastPos, self.fly.firstChunk.pos, timeStacker);
        for (int i = 0; i < 11; i++)
        {
            sLeaser.sprites[i].x = bodyPosition.x - camPos.x;
            sLeaser.sprites[i].y = bodyPosition.y - camPos.y;
        }
        // About half the body's width either side.
        for (int i = 2; i < 6; i++)
        {
            // Sprites 2 to 5 move left and 6 to 9 move right, while 0, 1 and 10 stay centred.
            sLeaser.sprites[i].x -= 5f;
            sLeaser.sprites[i + 4].x += 5f;
        }
    }
}
