/*
 * Draws a radial weapon-selection overlay on each call while it is switched on or set to show
 * without holding. The handler first draws four edge sprites, the current weapon's ammo and a
 * four-bar stat panel. It then uses one of four input modes (the useMouseWheel mode, analogue
 * stick, an accumulated mouse cursor, or per-frame mouse motion) to set zapamietaj, the hovered
 * sector 0 to 7, and highlights that sector on an eight-segment ring. Last it draws each weapon
 * slot's icon, reserve/clip count and name around the ring and writes weaponHUDinformations, which
 * picks the stats for the panel. Fields such as zapamietaj, Mysz, the smoothing values and the
 * per-category clip figures carry state from one call to the next.
 */
using System;
using System.Linq;
using GTA;
using GTA.Native;
using System.Windows.Forms;
using System.Drawing;

namespace ZalvoRia
{
    public partial class GTA_5_HUD : Script
    {
        #region functions
        /// <summary>
        /// Draws the whole overlay in one pass and switches coordinate scaling three times.
        /// FontSize units cover the edge sprites, ammo text and stat bars. Pixel units cover the
        /// dim layer, pointer and ring. ScreenUnits cover the slot icons and labels, whose
        /// positions here stay between about 0.2 and 0.79. Order matters because later sprites land
        /// on top: the sector highlight is drawn before the ring of default/back segments, and the
        /// icons and labels come last. The stat panel reads weaponHUDinformations before the slot
        /// section rewrites it, so it shows the choice left by the previous call.
        /// </summary>
        private void OnPerFrameDrawing(object sender, GraphicsEventArgs e)
        {
            // Nothing is drawn and this method changes none of its fields unless one of these two
            // flags is set. While both are false, zapamietaj, Mysz and the smoothing values keep
            // whatever they last held.
            if (Switch_ON_OFF || withoutHolding)
            {
                // FontSize units govern the next block. Coordinates in it run from about 0 to 20,
                // for example the ammo text anchored at x 19.7 with right alignment.
                e.Graphics.Scaling = FontScaling.FontSize;

                // corners
                e.Graphics.DrawSprite(myCorner, Matrix.Scaling(10f, (10f - ((aspectRatio - 1f) * 2f)), 1f) * Matrix.RotationZ(-1.5687556f) * Matrix.Translation((-0.05f), 10f, 0f), Color.FromArgb(255, 0, 0, 0));
                // Together with the sprite just above, these draw myCorner four times with one
                // shared scale that squashes Y by 10 - (aspectRatio - 1) * 2: aspectRatio 1.5
                // gives 9 and 2.0 gives 8. The rotations step by roughly quarter turns in radians.
                // The translations put one sprite on each side: x -0.05 and 20.05 at y 10, then y
                // 0 and 20 near x 10. All four are tinted opaque black.
                e.Graphics.DrawSprite(myCorner, Matrix.Scaling(10f, (10f - ((aspectRatio - 1) * 2)), 1f) * Matrix.RotationZ(+1.5687556f) * Matrix.Translation((20.05f), 10f, 0f), Color.FromArgb(255, 0, 0, 0));
                e.Graphics.DrawSprite(myCorner, Matrix.Scaling(10f, (10f - ((aspectRatio - 1) * 2)), 1f) * Matrix.RotationZ(0f) * Matrix.Translation((10.05f), 0f, 0f), Color.FromArgb(255, 0, 0, 0));
                e.Graphics.DrawSprite(myCorner, Matrix.Scaling(10f, (10f - ((aspectRatio - 1) * 2)), 1f) * Matrix.RotationZ(-3.1375113f) * Matrix.Translation((9.95f), 20f, 0f), Color.FromArgb(255, 0, 0, 0));

                // The ammo readout appears only when the current weapon type differs from AnyMelee
                // and the current weapon is not Unarmed.
                if (Player.Character.Weapons.CurrentType != Player.Character.Weapons.AnyMelee &&
                    Player.Character.Weapons.Current != Player.Character.Weapons.Unarmed)
                {
                    // Prints reserve, then clip: Ammo 120 with 30 in the clip gives "90/30". Right
                    // alignment with NoClip and a zero-size rectangle anchors the string's right
                    // end at x 19.7, so longer numbers grow leftward.
                    e.Graphics.DrawText(Player.Character.Weapons.Current.Ammo - Player.Character.Weapons.Current.AmmoInClip + "/" + Player.Character.Weapons.Current.AmmoInClip, new RectangleF(19.7f, 0.1f, 0, 0), TextAlignment.Right | TextAlignment.NoClip, Color.White, rightUpAMMO);
                }
                // weaponHUDinformations is written further down in this method when a sector is
                // hovered, so this test sees the value from the previous call; zero hides the
                // panel. The four bar lengths rysowanieDamage, rysowanieFireRate,
                // rysowanieAccuracy and rysowanieRange are read here but not set in this method.
                if (weaponHUDinformations != 0)
                {
                    e.Graphics.DrawText("Damage", new RectangleF(17.7f, 1.1f, 0, 0), TextAlignment.Left | TextAlignment.NoClip, Color.White, infoWeaponsFont); // damage

                    // Each stat is a grey track 2 units long, with a white bar drawn over it from
                    // the same left edge. Both are half a font height tall and sit one font height
                    // below the label. A white width above 2 runs past the end of the track.
                    e.Graphics.DrawRectangle(new RectangleF(17.7f, 1.1f + fontSize, 2, fontSize / 2), Color.FromArgb(255, 92, 92, 92)); // damage shade
                    e.Graphics.DrawRectangle(new RectangleF(17.7f, 1.1f + fontSize, rysowanieDamage, fontSize / 2), Color.White); // damage 

                    // Rows are 1.5 font heights apart. With fontSize 0.4 the labels sit at y 1.1,
                    // 1.7, 2.3 and 2.9, and each row's bars sit at the label's y plus 0.4.
                    e.Graphics.DrawText("Fire Rate", new RectangleF(17.7f, 1.1f + 1.5f * fontSize, 0, 0), TextAlignment.Left | TextAlignment.NoClip, Color.White, infoWeaponsFont); // Fire Rate

                    e.Graphics.DrawRectangle(new RectangleF(17.7f, 1.1f + 1.5f * fontSize + fontSize, 2, fontSize / 2), Color.FromArgb(255, 92, 92, 92)); // Fire Rate
                    e.Graphics.DrawRectangle(new RectangleF(17.7f, 1.1f + 1.5f * fontSize + fontSize, rysowanieFireRate, fontSize / 2), Color.White); // Fire Rate

                    e.Graphics.DrawText("Accuracy", new RectangleF(17.7f, 1.1f + 3.0f * fontSize, 0, 0), TextAlignment.Left | TextAlignment.NoClip, Color.White, infoWeaponsFont); // accuracy

                    e.Graphics.DrawRectangle(new RectangleF(17.7f, 1.1f + 3f * fontSize + fontSize, 2, fontSize / 2), Color.FromArgb(255, 92, 92, 92)); // accuracy
                    e.Graphics.DrawRectangle(new RectangleF(17.7f, 1.1f + 3f * fontSize + fontSize, rysowanieAccuracy, fontSize / 2), Color.White); // accuracy
                    
                    e.Graphics.DrawText("Range", new RectangleF(17.7f, 1.1f + 4.5f * fontSize, 0, 0), TextAlignment.Left | TextAlignment.NoClip, Color.White, infoWeaponsFont); //range

                    e.Graphics.DrawRectangle(new RectangleF(17.7f, 1.1f + 4.5f * fontSize + fontSize, 2, fontSize / 2), Color.FromArgb(255, 92, 92, 92)); // range
                    e.Graphics.DrawRectangle(new RectangleF(17.7f, 1.1f + 4.5f * fontSize + fontSize, rysowanieRange, fontSize / 2), Color.White); // range
                    
                }

                // Pixel units apply from here until the slot icons, so sizes and positions come
                // from Game.Resolution. The pointer and ring centre used throughout is (Width / 2,
                // Height / 2 - 20), 20 pixels above the true centre.
                e.Graphics.Scaling = FontScaling.Pixel;

                // The rectangle gets a centre of half the resolution and the full resolution as
                // its size, so it spans the whole screen. Alpha 50 of 255 dims the scene without
                // hiding it.
                if (useBlackRectangle)
                {
                    //black rectangle
                    e.Graphics.DrawRectangle(Game.Resolution.Width / 2, Game.Resolution.Height / 2, Game.Resolution.Width, Game.Resolution.Height, Color.FromArgb(50, Color.Black));
                }


                #region MOUSE WHEEL

                // This branch reads no input and does not change zapamietaj. It only draws the
                // highlight for the sector zapamietaj already holds, and the defaultZapamietaj
                // ring further down is still drawn after it.
                if (useMouseWheel)
                {
                    // WARNING !!! defaultZapamietaj is diffrent from zapamietaj !!!

                    if (dropOption)
                    {
                        // Sector numbers map to sprite rotations in radians, about one eighth of a
                        // turn apart: 0 → 0, 1 → 0.788, 2 → 1.570, 3 → 2.352, 4 → -3.15, 5 →
                        // -2.363, 6 → -1.575, 7 → -0.786. The ring below uses the same angles, so
                        // a sector number lights the segment drawn at that angle. A zapamietaj
                        // outside 0 to 7 matches no case and draws no highlight.
                        switch (zapamietaj)
                        {
                            case 0:

                                // Segment size follows resizeOption. Width is Height /
                                // resizeOption, and height is that width minus width / 1.6628242,
                                // about 0.40 of it. At 1080 pixels high with resizeOption 1.5 the
                                // sprite is 720 by about 287. The red tint marks dropOption mode.
                                e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, 0, Color.Red);

                                break;

                            case 1:

                                e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, 0.78777f, Color.Red);

                                break;

                            case 2:

                                e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, 1.569555f, Color.Red);

                                break;

                            case 3:

                                e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, 2.351999f, Color.Red);

                                break;

                            case 4:

                                // Sector 4 uses -3.15, which is half a turn within rounding, so it
                                // lines up opposite sector 0.
                                e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, -3.15f, Color.Red);

                                break;

                            case 5:

                                e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, -2.362999f, Color.Red);

                                break;

                            case 6:

                                e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, -1.574555f, Color.Red);

                                break;

                            case 7:

                                e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, -0.78577f, Color.Red);

                                break;

                        }
                    }
                    else
                    {
                        // Same eight-way table without a tint, used when dropOption is off. This
                        // table appears in both tinted and untinted form in every input mode, so a
                        // change to an angle or size has to be repeated in each copy.
                        switch (zapamietaj)
                        {
                            case 0:

                                e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, 0);

                                break;

                            case 1:

                                e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, 0.78777f);

                                break;

                            case 2:

                                e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, 1.569555f);

                                break;

                            case 3:

                                e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, 2.351999f);

                                break;

                            case 4:

                                e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, -3.15f);

                                break;

                            case 5:

                                e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, -2.362999f);

                                break;

                            case 6:

                                e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, -1.574555f);

                                break;

                            case 7:

                                e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, -0.78577f);

                                break;

                        }
                    }
                }

                #endregion

                #region CONTROLLER

                else if (useXboxController)
                {
                    // Reads the stick positions for pad 0 into the four stick fields through the
                    // native call. Only the right-stick values are used further down, and the
                    // radius test below compares them against 127.
                    Function.Call("GET_POSITION_OF_ANALOGUE_STICKS", 0, leftStick_x, leftStick_y, rightStick_x, rightStick_y);

                    // While parachuteKey is held, the right stick counts as centred. No sector
                    // test matches (0, 0), so zapamietaj keeps its value, and the centred stick
                    // lets the parachute hint below appear.
                    if (isKeyPressed(parachuteKey))
                    {
                        rightStick_x = 0;
                        rightStick_y = 0;
                    }
                    // Stick values shrink as resizeOption grows, so the knob stays inside a
                    // smaller ring. resizeOption 1.5 keeps them as read; 3 halves them, so 127
                    // becomes 63 after the int cast truncates toward zero. These scaled values
                    // also feed the sector tests.
                    rightStick_x = (int)((float)rightStick_x * (1.5f / resizeOption));
                    rightStick_y = (int)((float)rightStick_y * (1.5f / resizeOption));

                    if (drawStick)
                    {
                        // Pad diameter is Height / (3.5 + (|resizeOption| / 1.5 - 1) * 3). At 1080
                        // pixels high, resizeOption 1.5 gives about 309 pixels and 3 gives about
                        // 166.
                        e.Graphics.DrawSprite(circlePad, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / (3.5f + (Math.Abs(resizeOption) / 1.5f - 1) * 3), Game.Resolution.Height / (3.5f + (Math.Abs(resizeOption) / 1.5f - 1) * 3), 0f);
                        // The knob offset is x * (aspectRatio / 2) - x / 7, with integer division,
                        // added to the ring centre. For example, x 127 with aspectRatio 1.78 gives
                        // about 113 - 18 = 95 pixels right. This draw happens only when the scaled
                        // stick lies within radius 127 of centre.
                        if (Math.Pow(rightStick_x, 2) + Math.Pow(rightStick_y, 2) <= Math.Pow(127, 2))
                            e.Graphics.DrawSprite(circlePadinside, (float)rightStick_x * (aspectRatio / 2) - (int)rightStick_x / 7 + Game.Resolution.Width / 2, (float)rightStick_y * (aspectRatio / 2) - (int)rightStick_y / 7 + Game.Resolution.Height / 2 - 20, Game.Resolution.Height / 7f, Game.Resolution.Height / 7f, 0f);
                        // A second knob is drawn at the same spot with an opaque white tint
                        // whatever the stick's radius, so a knob shows even when the radius test
                        // above fails.
                        e.Graphics.DrawSprite(circlePadinside, (float)rightStick_x * (aspectRatio / 2) - (int)rightStick_x / 7 + Game.Resolution.Width / 2, (float)rightStick_y * (aspectRatio / 2) - (int)rightStick_y / 7 + Game.Resolution.Height / 2 - 20, Game.Resolution.Height / 7f, Game.Resolution.Height / 7f, 0f, Color.FromArgb(255, Color.White));
                    }

                    // Debug aid: a 4-pixel red line from the ring centre to the knob, using the
                    // knob's position formula cast to int for Point.
                    if (developerIcon)
                        e.Graphics.DrawLine(new Point(Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20), new Point((int)((float)rightStick_x * (aspectRatio / 2) - (int)rightStick_x / 7 + Game.Resolution.Width / 2), (int)((float)rightStick_y * (aspectRatio / 2) - (int)rightStick_y / 7 + Game.Resolution.Height / 2 - 20)), 4, Color.Red);


                    // Eight tests run in sequence, and each match overwrites zapamietaj, so where
                    // regions overlap the later test wins. A centred stick at (0, 0) matches none,
                    // so the last sector stays selected after the stick is released. Halves use
                    // integer division, so x 5 gives 2. Positive y is drawn lower on screen, which
                    // makes 2 the downward sector and 6 the upward one. This first test picks 0
                    // for a stick pointing right with |y| under half of x.
                    if (rightStick_x > 0 && rightStick_y > -(rightStick_x / 2) && rightStick_y < rightStick_x / 2) // 0
                    {
                        zapamietaj = 0;
                    }
                    // Mirror of sector 0 for a stick pointing left: x negative and |y| under half
                    // of |x|.
                    if (rightStick_x < 0 && rightStick_y > (rightStick_x / 2) && rightStick_y < -(rightStick_x / 2)) // 4
                    {
                        zapamietaj = 4;
                    }
                    // Upward: y negative and |x| under half of |y|.
                    if (rightStick_y < 0 && rightStick_x > (rightStick_y / 2) && rightStick_x < -(rightStick_y / 2)) // 6
                    {
                        zapamietaj = 6;
                    }
                    // Downward: y positive and |x| under half of y.
                    if (rightStick_y > 0 && rightStick_x > -(rightStick_y / 2) && rightStick_x < (rightStick_y / 2)) // 2
                    {
                        zapamietaj = 2;
                    }
                    // The diagonal tests have no sign check of their own; the paired inequalities
                    // fix the quadrant. For example, 7 needs y below -x/2 and x above -y/2, which
                    // holds for an up-right stick at (100, -100), while the tests for 5, 1 and 3
                    // all fail there.
                    if (rightStick_y < -(rightStick_x / 2) && rightStick_x > -(rightStick_y / 2)) // 7
                    {
                        zapamietaj = 7;
                    }
                    if (rightStick_y < (rightStick_x / 2) && rightStick_x < (rightStick_y / 2)) // 5
                    {
                        zapamietaj = 5;
                    }
                    // Worked case (100, 100): the right test fails because 100 is not under 50,
                    // the down test fails the same way, and 7 and 5 fail. This test holds because
                    // 100 > 50 on both axes, so zapamietaj becomes 1. The final test for 3 needs x
                    // < -50 and fails.
                    if (rightStick_y > (rightStick_x / 2) && rightStick_x > (rightStick_y / 2)) // 1
                    {
                        zapamietaj = 1;
                    }
                    if (rightStick_y > -(rightStick_x / 2) && rightStick_x < -(rightStick_y / 2)) // 3
                    {
                        zapamietaj = 3;
                    }

                    // Highlight drawing here is the same as in the useMouseWheel branch, so a
                    // newly chosen sector lights up in the same frame it is picked.
                    if (dropOption)
                    {
                        switch (zapamietaj)
                        {
                            case 0:

                                e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, 0, Color.Red);

                                break;

                            case 1:

                                e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, 0.78777f, Color.Red);

                                break;

                            case 2:

                                e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, 1.569555f, Color.Red);

                                break;

                            case 3:

                                e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, 2.351999f, Color.Red);

                                break;

                            case 4:

                                e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, -3.15f, Color.Red);

                                break;

                            case 5:

                                e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, -2.362999f, Color.Red);

                                break;

                            case 6:

                                e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, -1.574555f, Color.Red);

                                break;

                            case 7:

                                e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, -0.78577f, Color.Red);

                                break;

                        }
                    }
                    else
                    {
                        switch (zapamietaj)
                        {
                            case 0:

                                e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, 0);

                                break;

                            case 1:

                                e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, 0.78777f);

                                break;

                            case 2:

                                e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, 1.569555f);

                                break;

                            case 3:

                                e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, 2.351999f);

                                break;

                            case 4:

                                e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, -3.15f);

                                break;

                            case 5:

                                e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, -2.362999f);

                                break;

                            case 6:

                                e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, -1.574555f);

                                break;

                            case 7:

                                e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, -0.78577f);

                                break;

                        }
                    }

                }

                #endregion

                #region MOUSE

                else if (newSelecting)
                {
                    // Mysz works as a virtual cursor. Each frame adds the mouse movement times
                    // mouseSensitiv, truncated to int, so small movements at low sensitivity are
                    // dropped: a movement of 3 at 0.25 adds 0.
                    Mysz.X += (int)(Game.Mouse.MovementPixel.X * mouseSensitiv);
                    Mysz.Y += (int)(Game.Mouse.MovementPixel.Y * mouseSensitiv);

                    #region right limit
                    // The knob is drawn at one third of the cursor's offset from centre, so it
                    // moves more slowly than Mysz. Its Y offset subtracts Height / 2 + 20 before
                    // dividing. Knob size is half of Height / (7 + (|resizeOption| / 1.5 - 1) *
                    // 3), about 77 pixels at 1080 high with resizeOption 1.5.
                    if (drawStick && !useMouseWheel)
                        e.Graphics.DrawSprite(circlePadinside, (Mysz.X - Game.Resolution.Width / 2) / 3 + Game.Resolution.Width / 2, (Mysz.Y - Game.Resolution.Height / 2 - 20) / 3 + Game.Resolution.Height / 2, Game.Resolution.Height / (7f + (Math.Abs(resizeOption) / 1.5f - 1) * 3) / 2, Game.Resolution.Height / (7f + (Math.Abs(resizeOption) / 1.5f - 1) * 3) / 2, 0f);

                    // Debug line in light green from the ring centre straight to the unscaled
                    // cursor. It is drawn before the limit check below, so it can show a position
                    // that is then pulled back.
                    if (developerIcon)
                        e.Graphics.DrawLine(new Point(Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20), new Point(Mysz.X, Mysz.Y), 4, Color.LightGreen);

                    // Keeps the cursor inside a circle centred 40 pixels above screen centre with
                    // radius Height / (3 + (resizeOption / 1.5 - 1) * 3) * 1.4. At 1080 high with
                    // resizeOption 1.5 that is 360 * 1.4 = 504 pixels. Unlike the size formulas,
                    // this one uses resizeOption without Math.Abs.
                    if (Math.Pow(Mysz.X - Game.Resolution.Width / 2, 2) + Math.Pow(Mysz.Y - Game.Resolution.Height / 2 + 40, 2) >= Math.Pow(Game.Resolution.Height / (3f + (resizeOption / 1.5f - 1) * 3) * 1.4f, 2))
                    {
                        // At the rim, the same frame's movement is subtracted again, returning
                        // Mysz to where it was before this frame. The cursor therefore stops
                        // rather than sliding along the edge. The knob above has already been
                        // drawn at the outer position for this frame.
                        Mysz.X -= (int)(Game.Mouse.MovementPixel.X * mouseSensitiv);
                        Mysz.Y -= (int)(Game.Mouse.MovementPixel.Y * mouseSensitiv);


                        // The red debug line runs to half the cursor's offset from centre, with 10
                        // pixels taken off Y.
                        if (developerIcon)
                            e.Graphics.DrawLine(new Point(Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20), new Point((Mysz.X - Game.Resolution.Width / 2) / 2 + Game.Resolution.Width / 2, (Mysz.Y - Game.Resolution.Height / 2) / 2 + Game.Resolution.Height / 2 - 10), 4, Color.Red);
                    }
                    #endregion

                    #region test strefy wyboru
                    // Zone tests use pixel offsets from screen centre and run in order, so later
                    // matches overwrite earlier ones, and a cursor in no zone keeps the previous
                    // sector. Example at 1920×1080 with Mysz (1260, 540): dx is 300, so zone 0
                    // needs Y between 370 and 670, which holds. The down zone needs X strictly
                    // between 960 and 960 and fails. The diagonals need Y below 350 or above 650,
                    // so 0 stands.
                    if (Mysz.X > Game.Resolution.Width / 2)
                    {
                        if (Mysz.Y > Game.Resolution.Height / 2 - Math.Abs((Mysz.X - Game.Resolution.Width / 2) / 2) - 20)
                        {
                            if (Mysz.Y < Game.Resolution.Height / 2 + Math.Abs((Mysz.X - Game.Resolution.Width / 2) / 2) - 20)
                            {
                                zapamietaj = 0;
                            }
                        }
                    }

                    // Mirror of zone 0 for the left side, giving sector 4, with the same band
                    // around Height / 2 - 20.
                    if (Mysz.X < Game.Resolution.Width / 2)
                    {
                        if (Mysz.Y > Game.Resolution.Height / 2 - Math.Abs((Mysz.X - Game.Resolution.Width / 2) / 2) - 20)
                        {
                            if (Mysz.Y < Game.Resolution.Height / 2 + Math.Abs((Mysz.X - Game.Resolution.Width / 2) / 2) - 20)
                            {
                                zapamietaj = 4;
                            }
                        }
                    }


                    // The up (6) and down (2) zones compare X with half of |Y - Height / 2|. The
                    // up zone narrows its band by 20 pixels on each side; the down zone does not.
                    if (Mysz.Y < Game.Resolution.Height / 2 - 20)
                    {
                        if (Mysz.X > Game.Resolution.Width / 2 - Math.Abs((Mysz.Y - Game.Resolution.Height / 2) / 2) + 20)
                        {
                            if (Mysz.X < Game.Resolution.Width / 2 + Math.Abs((Mysz.Y - Game.Resolution.Height / 2) / 2) - 20)
                            {
                                zapamietaj = 6;
                            }
                        }
                    }
                    // Down zone: the cursor is below the ring centre and X lies within half the
                    // vertical offset of the middle column.
                    if (Mysz.Y > Game.Resolution.Height / 2 - 20)
                    {
                        if (Mysz.X > Game.Resolution.Width / 2 - Math.Abs((Mysz.Y - Game.Resolution.Height / 2) / 2))
                        {
                            if (Mysz.X < Game.Resolution.Width / 2 + Math.Abs((Mysz.Y - Game.Resolution.Height / 2) / 2))
                            {
                                zapamietaj = 2;
                            }
                        }
                    }
                    // Diagonal zones use Y limits of Height / 2 ∓ |dx| / 2 - 40, then split by
                    // side with X limits of Width / 2 ± |dy| / 2, shifted 20 pixels for the upper
                    // pair. Example at 1920×1080 with Mysz (1260, 840): dx and dy are both 300.
                    // Sector 1 below needs Y above 650 and X at least 1110; both hold, so
                    // zapamietaj ends as 1. The earlier down test had already failed, since 1260
                    // is past 960 + 150.
                    if (Mysz.Y < Game.Resolution.Height / 2 - Math.Abs((Mysz.X - Game.Resolution.Width / 2) / 2) - 40)
                    {
                        if (Mysz.X >= Game.Resolution.Width / 2 + Math.Abs((Mysz.Y - Game.Resolution.Height / 2) / 2) - 20)
                        {
                            zapamietaj = 7;
                        }
                    }
                    // Upper-left diagonal, giving sector 5: same Y limit as sector 7, with X at or
                    // left of the middle column's upper boundary.
                    if (Mysz.Y < Game.Resolution.Height / 2 - Math.Abs((Mysz.X - Game.Resolution.Width / 2) / 2) - 40)
                    {
                        if (Mysz.X <= Game.Resolution.Width / 2 - Math.Abs((Mysz.Y - Game.Resolution.Height / 2) / 2) + 20)
                        {
                            zapamietaj = 5;
                        }
                    }
                    // Lower-right diagonal, giving sector 1.
                    if (Mysz.Y > Game.Resolution.Height / 2 + Math.Abs((Mysz.X - Game.Resolution.Width / 2) / 2) - 40)
                    {
                        if (Mysz.X >= Game.Resolution.Width / 2 + Math.Abs((Mysz.Y - Game.Resolution.Height / 2) / 2))
                        {
                            zapamietaj = 1;
                        }
                    }
                    // Lower-left diagonal, giving sector 3.
                    if (Mysz.Y > Game.Resolution.Height / 2 + Math.Abs((Mysz.X - Game.Resolution.Width / 2) / 2) - 40)
                    {
                        if (Mysz.X <= Game.Resolution.Width / 2 - Math.Abs((Mysz.Y - Game.Resolution.Height / 2) / 2))
                        {
                            zapamietaj = 3;
                        }
                    }


                    #endregion

                    #region DROP

                    // Highlights the sector chosen just above, using the same eight-way table as
                    // the other modes.
                    if (dropOption)
                    {
                        switch (zapamietaj)
                        {
                            case 0:

                                e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, 0, Color.Red);

                                break;

                            case 1:

                                e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, 0.78777f, Color.Red);

                                break;

                            case 2:

                                e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, 1.569555f, Color.Red);

                                break;

                            case 3:

                                e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, 2.351999f, Color.Red);

                                break;

                            case 4:

                                e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, -3.15f, Color.Red);

                                break;

                            case 5:

                                e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, -2.362999f, Color.Red);

                                break;

                            case 6:

                                e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, -1.574555f, Color.Red);

                                break;

                            case 7:

                                e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, -0.78577f, Color.Red);

                                break;

                        }
                    }
                    else
                    {
                        switch (zapamietaj)
                        {
                            case 0:

                                e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, 0);

                                break;

                            case 1:

                                e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, 0.78777f);

                                break;

                            case 2:

                                e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, 1.569555f);

                                break;

                            case 3:

                                e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, 2.351999f);

                                break;

                            case 4:

                                e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, -3.15f);

                                break;

                            case 5:

                                e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, -2.362999f);

                                break;

                            case 6:

                                e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, -1.574555f);

                                break;

                            case 7:

                                e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, -0.78577f);

                                break;

                        }
                    }
                    #endregion


                }
                else
                {
                    // Fallback mode with no lasting cursor. Mysz is rebuilt each frame from the
                    // raw mouse movement times ten, so it measures how far the mouse moved this
                    // frame, not where it is: a movement of (3, -1) becomes (30, -10).
                    Mysz = Game.Mouse.MovementPixel;
                    Mysz = new Point(Mysz.X * 10, Mysz.Y * 10);

                    // Pad and knob use fixed sizes here, Height / 3.5 and Height / 7, without
                    // resizeOption. The knob is offset from the ring centre by the scaled
                    // movement.
                    if (drawStick)
                    {
                        e.Graphics.DrawSprite(circlePad, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / 3.5f, Game.Resolution.Height / 3.5f, 0f);
                        e.Graphics.DrawSprite(circlePadinside, Mysz.X + Game.Resolution.Width / 2, Mysz.Y + Game.Resolution.Height / 2 - 20, Game.Resolution.Height / 7f, Game.Resolution.Height / 7f, 0f);
                    }
                    // Smoothing keeps a quick flick visible for a few frames. smoothCircleX holds
                    // a recent strong horizontal value and, once the mouse slows, decays and
                    // replaces Mysz.X. The outer test lets X change only while |smoothCircleY| is
                    // under |2 * smoothCircleX - 100|. The inner test takes the new value only if
                    // it is larger and the held X is at most twice the held Y.
                    if (Math.Abs(smoothCircleY) < Math.Abs(smoothCircleX * 2 - 100))
                    {
                        if (Math.Abs(smoothCircleX) < Math.Abs(Mysz.X) && Math.Abs(smoothCircleX) <= Math.Abs(smoothCircleY * 2))
                            smoothCircleX = Mysz.X;
                        else
                        {
                            // Each decay step divides by 1.05 and truncates: 100 → 95 → 90 → 85 →
                            // 80, and small values fall to 0, since 1 / 1.05 truncates to 0. The
                            // decayed value overwrites Mysz.X, so the sector tests below see it
                            // instead of the raw motion.
                            smoothCircleX = (int)(smoothCircleX / 1.05f);

                            Mysz.X = smoothCircleX;
                        }
                    }
                    // Y follows the same scheme with the axes swapped, but its inner test checks
                    // only that the new value is larger.
                    if (Math.Abs(smoothCircleX) < Math.Abs(smoothCircleY * 2 - 100))
                    {
                        if (Math.Abs(smoothCircleY) < Math.Abs(Mysz.Y))
                            smoothCircleY = Mysz.Y;
                        else
                        {
                            smoothCircleY = (int)(smoothCircleY / 1.05f);
                            Mysz.Y = smoothCircleY;
                        }
                    }
                    // Debug marker: an "X" drawn at the smoothed motion offset from the ring
                    // centre.
                    if (developerIcon)
                        e.Graphics.DrawText("X", Mysz.X + Game.Resolution.Width / 2, Mysz.Y + Game.Resolution.Height / 2 - 20);

                    // With dropOption, a straight sector needs more than 40 on one axis with the
                    // other axis strictly between -2 and 2, and a diagonal needs at least 24 on
                    // both axes. The non-drop branch below uses 20 throughout.
                    if (dropOption)
                    {
                        // && binds tighter than ||, so each block fires either on matching motion
                        // or because zapamietaj already equals its sector, which redraws the held
                        // highlight while the mouse is still. Blocks run in order and reassign
                        // zapamietaj. With motion (30, 30) and zapamietaj 0, block 0 fires, then
                        // block 1 fires and leaves 1, so both highlights are drawn that frame. For
                        // raw values, which are multiples of ten, the near-zero axis test means no
                        // motion at all on that axis.
                        if (Mysz.X > 40 && Mysz.Y < 2 && Mysz.Y > -2 || zapamietaj == 0)
                        {
                            e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, 0, Color.Red);

                            zapamietaj = 0;
                        }
                        // Diagonal down-right: both axes at least 24. Positive Y places the knob
                        // lower, matching sector 1 in the other modes.
                        if (Mysz.X >= 24 && Mysz.Y >= 24 || zapamietaj == 1)
                        {
                            e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, 0.78777f, Color.Red);

                            zapamietaj = 1;
                        }
                        // Straight down: X strictly between -2 and 2 and Y above 40.
                        if (Mysz.X > -2 && Mysz.X < 2 && Mysz.Y > 40 || zapamietaj == 2)
                        {
                            e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, 1.569555f, Color.Red);

                            zapamietaj = 2;
                        }
                        // Diagonal down-left: X at most -24 and Y at least 24.
                        if (Mysz.X <= -24 && Mysz.Y >= 24 || zapamietaj == 3)
                        {
                            e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, 2.351999f, Color.Red);

                            zapamietaj = 3;
                        }
                        // Straight left: X below -40 with Y strictly between -2 and 2.
                        if (Mysz.X < -40 && Mysz.Y < 2 && Mysz.Y > -2 || zapamietaj == 4)
                        {
                            e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, -3.15f, Color.Red);

                            zapamietaj = 4;
                        }
                        // Diagonal up-left: both axes at most -24.
                        if (Mysz.X <= -24 && Mysz.Y <= -24 || zapamietaj == 5)
                        {
                            e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, -2.362999f, Color.Red);

                            zapamietaj = 5;
                        }
                        // Straight up: X strictly between -2 and 2 and Y below -40.
                        if (Mysz.X > -2 && Mysz.X < 2 && Mysz.Y < -40 || zapamietaj == 6)
                        {
                            e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, -1.574555f, Color.Red);

                            zapamietaj = 6;
                        }
                        // Diagonal up-right: X at least 24 and Y at most -24, the last block, so
                        // it wins any overlap.
                        if (Mysz.X >= 24 && Mysz.Y <= -24 || zapamietaj == 7)
                        {
                            e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, -0.78577f, Color.Red);

                            zapamietaj = 7;
                        }
                    }
                    else
                    {
                        // Same order and sticky behaviour as the drop branch, with thresholds of
                        // 20 and no red tint.
                        if (Mysz.X > 20 && Mysz.Y < 2 && Mysz.Y > -2 || zapamietaj == 0)
                        {
                            e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, 0);

                            zapamietaj = 0;
                        }
                        if (Mysz.X >= 20 && Mysz.Y >= 20 || zapamietaj == 1)
                        {
                            e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, 0.78777f);

                            zapamietaj = 1;
                        }
                        if (Mysz.X > -2 && Mysz.X < 2 && Mysz.Y > 20 || zapamietaj == 2)
                        {
                            e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, 1.569555f);

                            zapamietaj = 2;
                        }
                        if (Mysz.X <= -20 && Mysz.Y >= 20 || zapamietaj == 3)
                        {
                            e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, 2.351999f);

                            zapamietaj = 3;
                        }
                        if (Mysz.X < -20 && Mysz.Y < 2 && Mysz.Y > -2 || zapamietaj == 4)
                        {
                            e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, -3.15f);

                            zapamietaj = 4;
                        }
                        if (Mysz.X <= -20 && Mysz.Y <= -20 || zapamietaj == 5)
                        {
                            e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, -2.362999f);

                            zapamietaj = 5;
                        }
                        if (Mysz.X > -2 && Mysz.X < 2 && Mysz.Y < -20 || zapamietaj == 6)
                        {
                            e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, -1.574555f);

                            zapamietaj = 6;
                        }
                        if (Mysz.X >= 20 && Mysz.Y <= -20 || zapamietaj == 7)
                        {
                            e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, -0.78577f);

                            zapamietaj = 7;
                        }
                    }
                }
                #endregion

                // The ring is drawn after the highlight, one segment per sector at the same eight
                // angles. The segment equal to defaultZapamietaj gets the yourWeapon sprite and
                // every other gets backCircle. Segments are drawn in the order 0, 1, 2, 3, 7, 6,
                // 5, 4, which affects only layering where they overlap. A defaultZapamietaj
                // outside 0 to 7 draws backCircle in all eight.
                if (defaultZapamietaj == 0)
                    e.Graphics.DrawSprite(yourWeapon, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, 0);
                else
                    e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, 0);

                if (defaultZapamietaj == 1)
                    e.Graphics.DrawSprite(yourWeapon, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, 0.78777f);
                else
                    e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, 0.78777f);

                if (defaultZapamietaj == 2)
                    e.Graphics.DrawSprite(yourWeapon, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, 1.569555f);
                else
                    e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, 1.569555f);

                if (defaultZapamietaj == 3)
                    e.Graphics.DrawSprite(yourWeapon, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, 2.351999f);
                else
                    e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, 2.351999f);

                if (defaultZapamietaj == 7)
                    e.Graphics.DrawSprite(yourWeapon, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, -0.78577f);
                else
                    e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, -0.78577f);

                if (defaultZapamietaj == 6)
                    e.Graphics.DrawSprite(yourWeapon, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, -1.574555f);
                else
                    e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, -1.574555f);

                if (defaultZapamietaj == 5)
                    e.Graphics.DrawSprite(yourWeapon, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, -2.362999f);
                else
                    e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, -2.362999f);

                if (defaultZapamietaj == 4)
                    e.Graphics.DrawSprite(yourWeapon, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, -3.15f);
                else
                    e.Graphics.DrawSprite(backCircle, Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 20, Game.Resolution.Height / resizeOption, Game.Resolution.Height / resizeOption - Game.Resolution.Height / resizeOption / 1.6628242f, -3.15f);

                // Each category's clip figure is the live AmmoInClip when the current weapon
                // belongs to that category, otherwise its MaxAmmoInClip. The slot labels then show
                // Ammo minus this figure as reserve. A held shotgun with Ammo 20 and 5 loaded
                // reads "15 / 5"; with Ammo 20 and MaxAmmoInClip 8 while another weapon is held,
                // it reads "12 / 8".
                if (Player.Character.Weapons.Current == Weapon.Shotgun_Baretta || Player.Character.Weapons.Current == Weapon.Shotgun_Basic || Player.Character.Weapons.Current == Weapon.Episodic_10 || Player.Character.Weapons.Current == Weapon.Episodic_11 || Player.Character.Weapons.Current == Weapon.Episodic_6 || Player.Character.Weapons.Current == Weapon.Episodic_2)
                {
                    ammoShotgun = Player.Character.Weapons.AnyShotgun.AmmoInClip;
                }
                else
                {
                    ammoShotgun = Player.Character.Weapons.AnyShotgun.MaxAmmoInClip;
                }
                // Sniper category: M40A1, the basic rifle or Episodic_15, with the same
                // live-or-maximum choice.
                if (Player.Character.Weapons.Current == Weapon.SniperRifle_M40A1 || Player.Character.Weapons.Current == Weapon.SniperRifle_Basic || Player.Character.Weapons.Current == Weapon.Episodic_15)
                {
                    ammoSniper = Player.Character.Weapons.AnySniperRifle.AmmoInClip;
                }
                else
                {
                    ammoSniper = Player.Character.Weapons.AnySniperRifle.MaxAmmoInClip;
                }
                // Handgun category: Episodic_9, Glock, Desert Eagle or Episodic_7.
                if (Player.Character.Weapons.Current == Weapon.Episodic_9 || Player.Character.Weapons.Current == Weapon.Handgun_Glock || Player.Character.Weapons.Current == Weapon.Handgun_DesertEagle || Player.Character.Weapons.Current == Weapon.Episodic_7)
                {
                    ammoPistol = Player.Character.Weapons.AnyHandgun.AmmoInClip;
                }
                else
                {
                    ammoPistol = Player.Character.Weapons.AnyHandgun.MaxAmmoInClip;
                }
                // SMG category: MP5, Uzi, Episodic_12 or Episodic_13.
                if (Player.Character.Weapons.Current == Weapon.SMG_MP5 || Player.Character.Weapons.Current == Weapon.SMG_Uzi || Player.Character.Weapons.Current == Weapon.Episodic_12 || Player.Character.Weapons.Current == Weapon.Episodic_13)
                {
                    ammoSmg = Player.Character.Weapons.AnySMG.AmmoInClip;
                }
                else
                {
                    ammoSmg = Player.Character.Weapons.AnySMG.MaxAmmoInClip;
                }
                // Assault rifle category: AK47, M4 or Episodic_14.
                if (Player.Character.Weapons.Current == Weapon.Rifle_AK47 || Player.Character.Weapons.Current == Weapon.Rifle_M4 || Player.Character.Weapons.Current == Weapon.Episodic_14)
                {
                    ammoCarabin = Player.Character.Weapons.AnyAssaultRifle.AmmoInClip;
                }
                else
                {
                    ammoCarabin = Player.Character.Weapons.AnyAssaultRifle.MaxAmmoInClip;
                }
                // Heavy category: the rocket launcher or Episodic_1.
                if (Player.Character.Weapons.Current == Weapon.Heavy_RocketLauncher || Player.Character.Weapons.Current == Weapon.Episodic_1 || Player.Character.Weapons.Current == Weapon.Episodic_1)
                {
                    ammoHeavy = Player.Character.Weapons.AnyHeavyWeapon.AmmoInClip;
                }
                else
                {
                    ammoHeavy = Player.Character.Weapons.AnyHeavyWeapon.MaxAmmoInClip;
                }
                // Both branches assign the total Ammo, so the thrown label below shows one count
                // with no clip part.
                if (Player.Character.Weapons.Current == Weapon.Thrown_Molotov || Player.Character.Weapons.Current == Weapon.Thrown_Grenade || Player.Character.Weapons.Current == Weapon.Episodic_16 || Player.Character.Weapons.Current == Weapon.Episodic_8)
                {
                    ammoThrow = Player.Character.Weapons.AnyThrown.Ammo;
                }
                else
                {
                    ammoThrow = Player.Character.Weapons.AnyThrown.Ammo;
                }


                // The remaining icons and labels use ScreenUnits. Positions mirror roughly about x
                // 0.5, and widthCalculation, heightCalculation and aspect move each icon relative
                // to the ring centre. For example, the shotgun icon sits left and low at 0.39 +
                // offsets, and the sniper icon sits right and low at 0.6 - offsets.
                e.Graphics.Scaling = FontScaling.ScreenUnits;

                // The parachute slot sits at (0.7 - widthCalculation, 0.75 - heightCalculation).
                // It is drawn first with alpha 5, so it is barely visible, at 1 / 1.2 of the
                // normal icon size.
                if (paraSlot)
                {
                    e.Graphics.DrawSprite(paraChute, 0.7f - widthCalculation, 0.75f - heightCalculation, bronWidth / 1.2f, bronHeight / 1.2f, 0f, Color.FromArgb(5, 105, 105, 105));
                    // Sector 8 selects the parachute. None of the sector tests in this method
                    // produce 8. When it holds 8, the icon is redrawn at full opacity, its name
                    // prints above centre, and the stats panel is hidden.
                    if (zapamietaj == 8)
                    {
                        e.Graphics.DrawSprite(paraChute, 0.7f - widthCalculation, 0.75f - heightCalculation, bronWidth / 1.2f, bronHeight / 1.2f, 0, Color.FromArgb(255, Color.White));
                        e.Graphics.DrawText(paraName, new RectangleF(0.5f, 0.35f, 0, 0), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);

                        weaponHUDinformations = 0;
                    }
                    else
                    {
                        // With a controller, the hint appears only while the right stick is
                        // centred, including while parachuteKey forces it to zero. With keyboard
                        // and mouse, the key's name is printed instead. Both sit just below the
                        // icon at y 0.79 - heightCalculation.
                        if (useXboxController && rightStick_y == 0 && rightStick_x == 0)
                        {
                            e.Graphics.DrawText("Second controller button", new RectangleF(0.7f - widthCalculation, 0.79f - heightCalculation, 0, 0), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
                        }
                        if (!useXboxController)
                        {
                            e.Graphics.DrawText(parachuteKey + " key", new RectangleF(0.7f - widthCalculation, 0.79f - heightCalculation, 0, 0), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
                        }
                    }
                }

                // Melee sector: the stats panel is hidden. The title shows rodzajMelle out of 2
                // when the melee slot holds a bat, knife, pool cue or Episodic_4, and out of 1
                // otherwise.
                if (zapamietaj == 2)
                {
                    weaponHUDinformations = 0;
                    if (Player.Character.Weapons.inSlot(WeaponSlot.Melee) == Weapon.Melee_BaseballBat || Player.Character.Weapons.inSlot(WeaponSlot.Melee) == Weapon.Melee_Knife || Player.Character.Weapons.inSlot(WeaponSlot.Melee) == Weapon.Melee_PoolCue || Player.Character.Weapons.inSlot(WeaponSlot.Melee) == Weapon.Episodic_4)
                    {
                        e.Graphics.DrawText("< " + rodzajMelle + " / 2 >", new RectangleF(0.5f, 0.4f, 0, 0), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
                        // The change-type hint names switchTypeKey for keyboard use. On a
                        // controller it shows only while the right stick is off centre, the
                        // opposite of the parachute hint.
                        if (!useXboxController)
                        {
                            e.Graphics.DrawText("Press " + switchTypeKey + " key to change type", new RectangleF(0.5f, 0.85f, 0, 0), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
                        }
                        else if (rightStick_x != 0 || rightStick_y != 0)
                        {
                            e.Graphics.DrawText("Press second controller button to change type", new RectangleF(0.5f, 0.85f, 0, 0), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
                        }
                    }
                    else
                    {
                        e.Graphics.DrawText("< " + rodzajMelle + " / 1 >", new RectangleF(0.5f, 0.4f, 0, 0), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
                    }
                }

                // Shotgun count: reserve (Ammo - ammoShotgun) is right-aligned in white, and " /
                // clip" is left-aligned in grey at the same anchor, so the slash lands on the
                // anchor point. If the slot holds none of the listed shotguns and sector 3 is
                // hovered, the else-if below hides the stats panel.
                if (Player.Character.Weapons.inSlot(WeaponSlot.Shotgun) == Weapon.Shotgun_Basic || Player.Character.Weapons.inSlot(WeaponSlot.Shotgun) == Weapon.Shotgun_Baretta || Player.Character.Weapons.inSlot(WeaponSlot.Shotgun) == Weapon.Episodic_11 || Player.Character.Weapons.inSlot(WeaponSlot.Shotgun) == Weapon.Episodic_10 || Player.Character.Weapons.inSlot(WeaponSlot.Shotgun) == Weapon.Episodic_6 || Player.Character.Weapons.inSlot(WeaponSlot.Shotgun) == Weapon.Episodic_2)
                {
                    e.Graphics.DrawText("" + (Player.Character.Weapons.AnyShotgun.Ammo - ammoShotgun), new RectangleF(0.394f + aspect + widthCalculation, 0.68f - heightCalculation, 0, 0), TextAlignment.Right | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
                    e.Graphics.DrawText(" / " + ammoShotgun, new RectangleF(0.394f + aspect + widthCalculation, 0.68f - heightCalculation, 0, 0), TextAlignment.Left | TextAlignment.NoClip, Color.Gray, ammoFont);
                }
                else if (zapamietaj == 3)
                {
                    weaponHUDinformations = 0;

                }

                // One icon per shotgun model, placed left of centre and low. When sector 3 is
                // hovered, the model's name prints at (0.5, 0.35), and weaponHUDinformations gets
                // that model's stat index (4, 3, 15, 14, 21 or 22 across these branches), which
                // the panel at the top reads on the next call.
                if (Player.Character.Weapons.inSlot(WeaponSlot.Shotgun) == Weapon.Shotgun_Baretta)
                {
                    e.Graphics.DrawSprite(beretta, 0.39f + aspect + widthCalculation, 0.64f - heightCalculation, bronWidth, bronHeight, 0f);
                    if (zapamietaj == 3)
                    {
                        e.Graphics.DrawText(berettaName, new RectangleF(0.5f, 0.35f, 0, 0), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
                        weaponHUDinformations = 4;

                    }
                }
                else if (Player.Character.Weapons.inSlot(WeaponSlot.Shotgun) == Weapon.Shotgun_Basic)
                {
                    e.Graphics.DrawSprite(pumpShotgun, 0.39f + aspect + widthCalculation, 0.64f - heightCalculation, bronWidth, bronHeight, 0f);
                    if (zapamietaj == 3)
                    {
                        e.Graphics.DrawText(winchName, new RectangleF(0.5f, 0.35f, 0, 0), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
                        weaponHUDinformations = 3;

                    }
                }
                else if (Player.Character.Weapons.inSlot(WeaponSlot.Shotgun) == Weapon.Episodic_11)
                {
                    e.Graphics.DrawSprite(AA12, 0.39f + aspect + widthCalculation, 0.63f - heightCalculation, bronWidth, bronHeight, 0f);
                    if (zapamietaj == 3)
                    {
                        e.Graphics.DrawText(aa12Name, new RectangleF(0.5f, 0.35f, 0, 0), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);

                        weaponHUDinformations = 15;

                    }
                }
                else if (Player.Character.Weapons.inSlot(WeaponSlot.Shotgun) == Weapon.Episodic_10)
                {
                    e.Graphics.DrawSprite(AA12exp, 0.39f + aspect + widthCalculation, 0.63f - heightCalculation, bronWidth, bronHeight, 0f);
                    if (zapamietaj == 3)
                    {
                        e.Graphics.DrawText(aa12expName, new RectangleF(0.5f, 0.35f, 0, 0), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);

                        weaponHUDinformations = 14;

                    }
                }
                else if (Player.Character.Weapons.inSlot(WeaponSlot.Shotgun) == Weapon.Episodic_2)
                {
                    e.Graphics.DrawSprite(strikerTex, 0.39f + aspect + widthCalculation, 0.63f - heightCalculation, bronWidth, bronHeight, 0f);
                    if (zapamietaj == 3)
                    {
                        e.Graphics.DrawText(strikerName, new RectangleF(0.5f, 0.35f, 0, 0), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);

                        weaponHUDinformations = 21;

                    }

                }
                else if (Player.Character.Weapons.inSlot(WeaponSlot.Shotgun) == Weapon.Episodic_6)
                {
                    e.Graphics.DrawSprite(sawnoffTex, 0.39f + aspect + widthCalculation, 0.63f - heightCalculation, bronWidth, bronHeight, 0f);
                    if (zapamietaj == 3)
                    {
                        e.Graphics.DrawText(sawnoffName, new RectangleF(0.5f, 0.35f, 0, 0), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);

                        weaponHUDinformations = 22;

                    }
                }

                // The melee icon depends on rodzajMelle. With 2 it shows whichever listed melee
                // weapon the slot holds; with 1 the chain reaches the fist branch, which also
                // needs the unarmed slot to report Unarmed. None of these branches set
                // weaponHUDinformations, so the panel stays hidden as set above.
                if (Player.Character.Weapons.inSlot(WeaponSlot.Melee) == Weapon.Melee_BaseballBat && rodzajMelle == 2)
                {
                    e.Graphics.DrawSprite(bat, 0.5f, 0.74f - heightCalculation, bronWidth, bronHeight, 0f);
                    if (zapamietaj == 2)
                    {
                        e.Graphics.DrawText(batName, new RectangleF(0.5f, 0.35f, 0, 0), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
                    }
                }
                else if (Player.Character.Weapons.inSlot(WeaponSlot.Melee) == Weapon.Melee_Knife && rodzajMelle == 2)
                {
                    e.Graphics.DrawSprite(knife, 0.5f, 0.74f - heightCalculation, bronWidth, bronHeight, 0f);
                    if (zapamietaj == 2)
                    {
                        e.Graphics.DrawText(knifeName, new RectangleF(0.5f, 0.35f, 0, 0), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
                    }
                }
                else if (Player.Character.Weapons.inSlot(WeaponSlot.Melee) == Weapon.Melee_PoolCue && rodzajMelle == 2)
                {
                    e.Graphics.DrawSprite(poolcueTex, 0.5f, 0.74f - heightCalculation, bronWidth, bronHeight, 0f);

                    if (zapamietaj == 2)
                    {
                        e.Graphics.DrawText(poolcueName, new RectangleF(0.5f, 0.35f, 0, 0), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
                    }
                }
                else if (Player.Character.Weapons.inSlot(WeaponSlot.Melee) == Weapon.Episodic_4 && rodzajMelle == 2)
                {
                    e.Graphics.DrawSprite(halfpoolcueTex, 0.5f, 0.74f - heightCalculation, bronWidth, bronHeight, 0f);
                    if (zapamietaj == 2)
                    {
                        e.Graphics.DrawText(halfpoolcueName, new RectangleF(0.5f, 0.35f, 0, 0), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
                    }
                }
                else if (Player.Character.Weapons.inSlot(WeaponSlot.Unarmed) == Weapon.Unarmed && rodzajMelle == 1)
                {
                    // The fist icon sits at the same bottom-centre spot as the melee weapons, so
                    // only one of them is drawn.
                    e.Graphics.DrawSprite(fist, 0.5f, 0.74f - heightCalculation, bronWidth, bronHeight, 0f);

                    if (zapamietaj == 2)
                    {
                        e.Graphics.DrawText(fistName, new RectangleF(0.5f, 0.35f, 0, 0), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
                    }
                }


                // The sniper slot mirrors the shotgun layout on the right at 0.607 - aspect -
                // widthCalculation, for sector 1. With no listed sniper rifle and sector 1
                // hovered, the stats panel is hidden.
                if (Player.Character.Weapons.inSlot(WeaponSlot.Sniper) == Weapon.SniperRifle_Basic || Player.Character.Weapons.inSlot(WeaponSlot.Sniper) == Weapon.SniperRifle_M40A1 || Player.Character.Weapons.inSlot(WeaponSlot.Sniper) == Weapon.Episodic_15)
                {
                    e.Graphics.DrawText("" + (Player.Character.Weapons.AnySniperRifle.Ammo - ammoSniper), new RectangleF(0.607f - aspect - widthCalculation, 0.68f - heightCalculation, 0, 0), TextAlignment.Right | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
                    e.Graphics.DrawText(" / " + ammoSniper, new RectangleF(0.607f - aspect - widthCalculation, 0.68f - heightCalculation, 0, 0), TextAlignment.Left | TextAlignment.NoClip, Color.Gray, ammoFont);
                }
                else if (zapamietaj == 1)
                {

                    weaponHUDinformations = 0;
                }

                // Sniper models set stat indices 10, 9 and 19 when sector 1 is hovered.
                if (Player.Character.Weapons.inSlot(WeaponSlot.Sniper) == Weapon.SniperRifle_M40A1)
                {
                    e.Graphics.DrawSprite(sniper1, 0.6f - aspect - widthCalculation, 0.63f - heightCalculation, bronWidth, bronHeight, 0f);
                    if (zapamietaj == 1)
                    {
                        e.Graphics.DrawText(sniper1Name, new RectangleF(0.5f, 0.35f, 0, 0), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
                        weaponHUDinformations = 10;

                    }
                }
                else if (Player.Character.Weapons.inSlot(WeaponSlot.Sniper) == Weapon.SniperRifle_Basic)
                {
                    e.Graphics.DrawSprite(psg1, 0.6f - aspect - widthCalculation, 0.63f - heightCalculation, bronWidth, bronHeight, 0f);
                    if (zapamietaj == 1)
                    {
                        e.Graphics.DrawText(psg1Name, new RectangleF(0.5f, 0.35f, 0, 0), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
                        weaponHUDinformations = 9;

                    }
                }
                else if (Player.Character.Weapons.inSlot(WeaponSlot.Sniper) == Weapon.Episodic_15)
                {
                    e.Graphics.DrawSprite(DSR, 0.6f - aspect - widthCalculation, 0.63f - heightCalculation, bronWidth, bronHeight, 0f);
                    if (zapamietaj == 1)
                    {
                        e.Graphics.DrawText(DSRName, new RectangleF(0.5f, 0.35f, 0, 0), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
                        weaponHUDinformations = 19;

                    }
                }

                // The SMG slot sits upper right: heightCalculation is added to y here instead of
                // subtracted, moving the label upward from 0.333. It belongs to sector 7, and an
                // empty slot hides the panel when that sector is hovered.
                if (Player.Character.Weapons.inSlot(WeaponSlot.SMG) == Weapon.SMG_MP5 || Player.Character.Weapons.inSlot(WeaponSlot.SMG) == Weapon.SMG_Uzi || Player.Character.Weapons.inSlot(WeaponSlot.SMG) == Weapon.Episodic_12 || Player.Character.Weapons.inSlot(WeaponSlot.SMG) == Weapon.Episodic_13)
                {
                    e.Graphics.DrawText("" + (Player.Character.Weapons.AnySMG.Ammo - ammoSmg), new RectangleF(0.625f - aspect - widthCalculation, 0.333f + heightCalculation, 0, 0), TextAlignment.Right | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
                    e.Graphics.DrawText(" / " + ammoSmg, new RectangleF(0.625f - aspect - widthCalculation, 0.333f + heightCalculation, 0, 0), TextAlignment.Left | TextAlignment.NoClip, Color.Gray, ammoFont);
                }
                else if (zapamietaj == 7)
                {
                    weaponHUDinformations = 0;
                }
                // SMG models set stat indices 6, 5, 16 and 17. The gold SMG branch assigns the
                // index before printing the name, which changes nothing visible.
                if (Player.Character.Weapons.inSlot(WeaponSlot.SMG) == Weapon.SMG_MP5)
                {
                    e.Graphics.DrawSprite(mp5, 0.615f - aspect - widthCalculation, 0.29f + heightCalculation, bronWidth, bronHeight, 0f);
                    if (zapamietaj == 7)
                    {
                        e.Graphics.DrawText(mp5Name, new RectangleF(0.5f, 0.35f, 0, 0), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
                        weaponHUDinformations = 6;

                    }
                }
                else if (Player.Character.Weapons.inSlot(WeaponSlot.SMG) == Weapon.SMG_Uzi)
                {
                    e.Graphics.DrawSprite(microSMG, 0.615f - aspect - widthCalculation, 0.29f + heightCalculation, bronWidth, bronHeight, 0f);
                    if (zapamietaj == 7)
                    {
                        e.Graphics.DrawText(microSMGName, new RectangleF(0.5f, 0.35f, 0, 0), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
                        weaponHUDinformations = 5;

                    }
                }
                else if (Player.Character.Weapons.inSlot(WeaponSlot.SMG) == Weapon.Episodic_12)
                {
                    e.Graphics.DrawSprite(FN_P90, 0.615f - aspect - widthCalculation, 0.29f + heightCalculation, bronWidth, bronHeight, 0f);
                    if (zapamietaj == 7)
                    {
                        e.Graphics.DrawText(FN_P90Name, new RectangleF(0.5f, 0.35f, 0, 0), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
                        weaponHUDinformations = 16;

                    }
                }
                else if (Player.Character.Weapons.inSlot(WeaponSlot.SMG) == Weapon.Episodic_13)
                {
                    e.Graphics.DrawSprite(goldSMG, 0.615f - aspect - widthCalculation, 0.29f + heightCalculation, bronWidth, bronHeight, 0f);
                    if (zapamietaj == 7)
                    {
                        weaponHUDinformations = 17;
                        e.Graphics.DrawText(goldSMGName, new RectangleF(0.5f, 0.35f, 0, 0), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);

                    }
                }

                // Rifle label and icon use fixed y values, 0.51 and 0.45, with no
                // heightCalculation, so they sit level with the ring centre on the right, for
                // sector 0.
                if (Player.Character.Weapons.inSlot(WeaponSlot.Rifle) == Weapon.Rifle_AK47 || Player.Character.Weapons.inSlot(WeaponSlot.Rifle) == Weapon.Rifle_M4 || Player.Character.Weapons.inSlot(WeaponSlot.Rifle) == Weapon.Episodic_14)
                {
                    e.Graphics.DrawText("" + (Player.Character.Weapons.AnyAssaultRifle.Ammo - ammoCarabin), new RectangleF(0.659f - aspect - widthCalculation, 0.51f, 0, 0), TextAlignment.Right | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
                    e.Graphics.DrawText(" / " + ammoCarabin, new RectangleF(0.659f - aspect - widthCalculation, 0.51f, 0, 0), TextAlignment.Left | TextAlignment.NoClip, Color.Gray, ammoFont);

                }
                else if (zapamietaj == 0)
                {
                    weaponHUDinformations = 0;
                }
                // Rifle models set stat indices 7, 8 and 18 when sector 0 is hovered.
                if (Player.Character.Weapons.inSlot(WeaponSlot.Rifle) == Weapon.Rifle_AK47)
                {
                    e.Graphics.DrawSprite(ak47, 0.65f - aspect - widthCalculation, 0.45f, bronWidth, bronHeight, 0f);
                    if (zapamietaj == 0)
                    {
                        e.Graphics.DrawText(ak47Name, new RectangleF(0.5f, 0.35f, 0, 0), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
                        weaponHUDinformations = 7;

                    }
                }
                else if (Player.Character.Weapons.inSlot(WeaponSlot.Rifle) == Weapon.Rifle_M4)
                {
                    e.Graphics.DrawSprite(m4, 0.65f - aspect - widthCalculation, 0.45f, bronWidth, bronHeight, 0f);
                    if (zapamietaj == 0)
                    {
                        e.Graphics.DrawText(m4Name, new RectangleF(0.5f, 0.35f, 0, 0), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
                        weaponHUDinformations = 8;

                    }
                }
                else if (Player.Character.Weapons.inSlot(WeaponSlot.Rifle) == Weapon.Episodic_14)
                {
                    e.Graphics.DrawSprite(M249, 0.65f - aspect - widthCalculation, 0.45f, bronWidth, bronHeight, 0f);
                    if (zapamietaj == 0)
                    {
                        e.Graphics.DrawText(M249Name, new RectangleF(0.5f, 0.35f, 0, 0), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
                        weaponHUDinformations = 18;

                    }
                }

                // The handgun slot is top centre at x 0.5, for sector 6, with its count at 0.25 +
                // heightCalculation below the icon at 0.2 + heightCalculation.
                if (Player.Character.Weapons.inSlot(WeaponSlot.Handgun) == Weapon.Handgun_Glock || Player.Character.Weapons.inSlot(WeaponSlot.Handgun) == Weapon.Handgun_DesertEagle || Player.Character.Weapons.inSlot(WeaponSlot.Handgun) == Weapon.Episodic_9 || Player.Character.Weapons.inSlot(WeaponSlot.Handgun) == Weapon.Episodic_7)
                {
                    e.Graphics.DrawText("" + (Player.Character.Weapons.AnyHandgun.Ammo - ammoPistol), new RectangleF(0.5f, 0.25f + heightCalculation, 0, 0), TextAlignment.Right | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
                    e.Graphics.DrawText(" / " + ammoPistol, new RectangleF(0.5f, 0.25f + heightCalculation, 0, 0), TextAlignment.Left | TextAlignment.NoClip, Color.Gray, ammoFont);
                }
                else if (zapamietaj == 6)
                {
                    weaponHUDinformations = 0;

                }
                // Handgun models set stat indices 1, 2, 13 and 23 when sector 6 is hovered.
                if (Player.Character.Weapons.inSlot(WeaponSlot.Handgun) == Weapon.Handgun_Glock)
                {
                    e.Graphics.DrawSprite(glock, 0.5f, 0.2f + heightCalculation, bronWidth, bronHeight, 0f);
                    if (zapamietaj == 6)
                    {
                        e.Graphics.DrawText(glockName, new RectangleF(0.5f, 0.35f, 0, 0), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
                        weaponHUDinformations = 1;

                    }
                }
                else if (Player.Character.Weapons.inSlot(WeaponSlot.Handgun) == Weapon.Handgun_DesertEagle)
                {
                    e.Graphics.DrawSprite(eagle, 0.5f, 0.2f + heightCalculation, bronWidth, bronHeight, 0f);
                    if (zapamietaj == 6)
                    {
                        e.Graphics.DrawText(eagleName, new RectangleF(0.5f, 0.35f, 0, 0), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
                        weaponHUDinformations = 2;

                    }
                }
                else if (Player.Character.Weapons.inSlot(WeaponSlot.Handgun) == Weapon.Episodic_9)
                {
                    e.Graphics.DrawSprite(p44, 0.5f, 0.2f + heightCalculation, bronWidth, bronHeight, 0f);
                    if (zapamietaj == 6)
                    {
                        e.Graphics.DrawText(p44Name, new RectangleF(0.5f, 0.35f, 0, 0), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
                        weaponHUDinformations = 13;

                    }
                }
                else if (Player.Character.Weapons.inSlot(WeaponSlot.Handgun) == Weapon.Episodic_7)
                {
                    e.Graphics.DrawSprite(cz75Tex, 0.5f, 0.2f + heightCalculation, bronWidth, bronHeight, 0f);
                    if (zapamietaj == 6)
                    {
                        e.Graphics.DrawText(cz75Name, new RectangleF(0.5f, 0.35f, 0, 0), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);

                        weaponHUDinformations = 23;

                    }
                }


                // Thrown weapons show a single right-aligned count, upper left, taken from the
                // total Ammo.
                if (Player.Character.Weapons.inSlot(WeaponSlot.Thrown) == Weapon.Thrown_Grenade || Player.Character.Weapons.inSlot(WeaponSlot.Thrown) == Weapon.Thrown_Molotov || Player.Character.Weapons.inSlot(WeaponSlot.Thrown) == Weapon.Episodic_16 || Player.Character.Weapons.inSlot(WeaponSlot.Thrown) == Weapon.Episodic_8)
                {
                    e.Graphics.DrawText("" + ammoThrow, new RectangleF(0.38f + aspect + widthCalculation, 0.333f + heightCalculation, 0, 0), TextAlignment.Right | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
                }
                // A plain if rather than an else-if: hovering sector 5 hides the stats panel
                // whatever the slot holds, and none of the thrown branches below set an index.
                if (zapamietaj == 5)
                {
                    weaponHUDinformations = 0;

                }
                // Thrown icons sit at (0.37 + aspect + widthCalculation, 0.29 +
                // heightCalculation). Hovering sector 5 prints only the name.
                if (Player.Character.Weapons.inSlot(WeaponSlot.Thrown) == Weapon.Thrown_Grenade)
                {
                    e.Graphics.DrawSprite(grenade, 0.37f + aspect + widthCalculation, 0.29f + heightCalculation, bronWidth, bronHeight, 0f);
                    if (zapamietaj == 5)
                    {
                        e.Graphics.DrawText(grenadeName, new RectangleF(0.5f, 0.35f, 0, 0), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
                    }
                }
                else if (Player.Character.Weapons.inSlot(WeaponSlot.Thrown) == Weapon.Thrown_Molotov)
                {
                    e.Graphics.DrawSprite(molotov, 0.37f + aspect + widthCalculation, 0.29f + heightCalculation, bronWidth, bronHeight, 0f);
                    if (zapamietaj == 5)
                    {
                        e.Graphics.DrawText(molotovName, new RectangleF(0.5f, 0.35f, 0, 0), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
                    }

                }
                else if (Player.Character.Weapons.inSlot(WeaponSlot.Thrown) == Weapon.Episodic_16)
                {
                    e.Graphics.DrawSprite(sticky, 0.37f + aspect + widthCalculation, 0.29f + heightCalculation, bronWidth, bronHeight, 0f);
                    if (zapamietaj == 5)
                    {
                        e.Graphics.DrawText(stickyName, new RectangleF(0.5f, 0.35f, 0, 0), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
                    }
                }
                else if (Player.Character.Weapons.inSlot(WeaponSlot.Thrown) == Weapon.Episodic_8)
                {
                    e.Graphics.DrawSprite(pipebombTex, 0.37f + aspect + widthCalculation, 0.29f + heightCalculation, bronWidth, bronHeight, 0f);
                    if (zapamietaj == 5)
                    {
                        e.Graphics.DrawText(pipebombName, new RectangleF(0.5f, 0.35f, 0, 0), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
                    }
                }

                // The heavy count mirrors the rifle's, on the left at 0.348 + aspect +
                // widthCalculation with a fixed y of 0.51, for sector 4. With nothing listed in
                // the slot and sector 4 hovered, the panel is hidden.
                if (Player.Character.Weapons.inSlot(WeaponSlot.Heavy) == Weapon.Heavy_RocketLauncher || Player.Character.Weapons.inSlot(WeaponSlot.Heavy) == Weapon.Episodic_1 || Player.Character.Weapons.inSlot(WeaponSlot.Heavy) == Weapon.Episodic_1)
                {
                    e.Graphics.DrawText("" + (Player.Character.Weapons.AnyHeavyWeapon.Ammo - ammoHeavy), new RectangleF(0.348f + aspect + widthCalculation, 0.51f, 0, 0), TextAlignment.Right | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
                    e.Graphics.DrawText(" / " + ammoHeavy, new RectangleF(0.348f + aspect + widthCalculation, 0.51f, 0, 0), TextAlignment.Left | TextAlignment.NoClip, Color.Gray, ammoFont);
                }
                else if (zapamietaj == 4)
                {
                    weaponHUDinformations = 0;
                }

                // Rocket launcher: stat index 11 when hovered, after which the method returns at
                // once.
                if (Player.Character.Weapons.inSlot(WeaponSlot.Heavy) == Weapon.Heavy_RocketLauncher)
                {
                    e.Graphics.DrawSprite(rpg, 0.348f + aspect + widthCalculation, 0.45f, bronWidth, bronHeight, 0f);
                    if (zapamietaj == 4)
                    {
                        e.Graphics.DrawText(rpgName, new RectangleF(0.5f, 0.35f, 0, 0), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
                        weaponHUDinformations = 11;
                        return;
                    }
                }
                else if (Player.Character.Weapons.inSlot(WeaponSlot.Heavy) == Weapon.Episodic_1 && Game.CurrentEpisode != GameEpisode.TLAD)
                {
                    // Episodic_1 outside the TLAD episode uses the grenadeL sprite and name, with
                    // stat index 12, then returns.
                    e.Graphics.DrawSprite(grenadeL, 0.348f + aspect + widthCalculation, 0.45f, bronWidth, bronHeight, 0f);
                    if (zapamietaj == 4)
                    {
                        e.Graphics.DrawText(grenadeLName, new RectangleF(0.5f, 0.35f, 0, 0), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
                        weaponHUDinformations = 12;
                        return;
                    }
                }
                else if (Player.Character.Weapons.inSlot(WeaponSlot.Heavy) == Weapon.Episodic_1)
                {
                    // In the TLAD episode the same weapon value gets its own sprite, name and stat
                    // index 20.
                    e.Graphics.DrawSprite(grenadeLauncherTLADTex, 0.348f + aspect + widthCalculation, 0.45f, bronWidth, bronHeight, 0f);
                    if (zapamietaj == 4)
                    {
                        weaponHUDinformations = 20;
                        e.Graphics.DrawText(grenadeLauncherTLADName, new RectangleF(0.5f, 0.35f, 0, 0), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
                    }
                }
            }
        }
        #endregion
    }
}
