/*
 * Drives a weapon-selection HUD for a game script. Each tick, OnTick reads mouse wheel, keyboard
 * and gamepad input and opens the menu through START_MENU. While the menu is open (Switch_ON_OFF)
 * or withoutHolding is set, OnTick also moves the selected category index zapamietaj, handles the
 * drop and melee toggles and plays a highlight sound. START_MENU checks the player's state,
 * freezes weapon switching and the camera, hides the game HUD, picks the starting category from
 * the current weapon and may slow time. timeoutDynamic acts as a short debounce that
 * timeoutDynamicTICK stops. plynnePaskiTICK eases the displayed stat values toward targets chosen
 * by weaponHUDinformations and turns them into bar lengths.
 */
using System;
using System.Linq;
using GTA;
using GTA.Native;
using System.Drawing;
using System.Windows.Forms;

namespace ZalvoRia
{
    public partial class GTA_5_HUD : Script
    {
        /// <summary>
        /// Runs the input step first, then the open-menu block in this order: sound, drop, old drop
        /// toggle, parachute, hold check, melee exchange, wheel cycling. The hold check returns
        /// early, so on a tick where it fires the melee and wheel steps are skipped.
        /// </summary>
        void OnTick(object sender, EventArgs x)
        {

            #region MOUSE WHEEL

            // The mouse wheel path runs only without a controller; the else-if below handles the
            // gamepad, so exactly one input scheme is read per tick.
            if (useMouseWheel && !useXboxController)
            {
                // Wheel movement is ignored while the Action key is held.
                if (!Game.isGameKeyPressed(GameKey.Action))
                {
                    // Any nonzero myszWheel after this call counts as wheel movement.
                    Function.Call("GET_MOUSE_WHEEL", myszWheel);

                    if (myszWheel != 0)
                    {
                        // Stopping before starting restarts wheelTimeOut, so its interval is
                        // counted from the latest wheel movement rather than the first one.
                        wheelTimeOut.Stop();
                        wheelTimeOut.Start();

                        // Only a closed menu is opened here; further wheel movement while open
                        // just restarts the timer.
                        if (!Switch_ON_OFF)
                        {
                            START_MENU();
                        }
                    }
                }
            }

            #endregion

            #region XBOX BUTTONS

            else if (useXboxController)
            {

                // With enableSwitchingHud the button switches weapons directly instead of opening
                // the menu.
                if (enableSwitchingHud)
                {
                    if (Function.Call<bool>("IS_BUTTON_PRESSED", 0, xboxHudButton))
                    {
                        Switching_without_hold();

                        // Pausing the script for 300 keeps one press from triggering a switch on
                        // every following tick while the button is still down.
                        Game.WaitInCurrentScript(300);
                    }
                }

                else if (!Switch_ON_OFF)
                {
                    // With the menu closed, pressing the button opens it; the release case in the
                    // else below only applies once Switch_ON_OFF is true.
                    if (Function.Call<bool>("IS_BUTTON_PRESSED", 0, xboxHudButton))
                    {
                        START_MENU();
                    }
                }

                else
                {
                    // When the menu is open, releasing xboxHudButton gives the weapon.
                    if (!Function.Call<bool>("IS_BUTTON_PRESSED", 0, xboxHudButton))
                    {
                        GIVE_WEAPONS();
                    }
                }
            }

            #endregion

            // Everything below needs the menu to be open or withoutHolding to be set; otherwise
            // the tick ends here.
            if (Switch_ON_OFF || withoutHolding)
                {
                #region EQUIP SOUND

                if (allowSounds)
                {
                    // zapamietajAudio remembers the category that was last sounded, so the
                    // highlight plays once per change of zapamietaj, not every tick.
                    if (zapamietaj != zapamietajAudio)
                    {
                        // Stopping the sound on soundID_hud first keeps fast category changes from
                        // stacking; START_MENU sets up this sound id.
                        Function.Call("STOP_SOUND", soundID_hud);

                        if (maxpayneSoundStyle)
                            Function.Call("PLAY_SOUND_FRONTEND", soundID_hud, "HEADLAMP_SWITCH_BEAM_OFF");
                        else
                            Function.Call("PLAY_SOUND_FRONTEND", soundID_hud, "FRONTEND_MENU_HIGHLIGHT");

                        zapamietajAudio = zapamietaj;
                    }
                }

                #endregion

                #region DROP WEAPON - XBOX & PC

                // In this mode a press of the drop key or button calls SwitchDropOption once. The
                // running timeoutDynamic blocks repeats, so a held key does not toggle on every
                // tick.
                if (switchingDropping)
                {
                    bool KEY = isKeyPressed(dropWeaponKey);
                    bool XBOX = Function.Call<bool>("IS_BUTTON_PRESSED", 0, xboxDropButton);

                    if ((KEY || XBOX) && !timeoutDynamic.isRunning)
                    {
                        SwitchDropOption();

                        // Interval 20 gives only a short gap; timeoutDynamicTICK stops the timer,
                        // which re-enables the check.
                        timeoutDynamic.Interval = 20;
                        timeoutDynamic.Start();
                    }
                }

                #endregion
                
                #region UPGRADE - OLD SYSTEM

                // Without switchingDropping, dropOption simply mirrors the held state. It turns
                // true on the tick the key or button goes down and false on the tick it is
                // released.
                if (!switchingDropping)
                {

                    if (useXboxController)
                    {
                        if (Function.Call<bool>("IS_BUTTON_PRESSED", 0, xboxDropButton) && dropOption == false)
                        {
                            dropOption = true;
                        }

                        if (!Function.Call<bool>("IS_BUTTON_PRESSED", 0, xboxDropButton) && dropOption == true)
                        {
                            dropOption = false;
                        }
                    }
                    else
                    {
                        if (isKeyPressed(dropWeaponKey) && dropOption == false)
                        {
                            dropOption = true;
                        }

                        if (!isKeyPressed(dropWeaponKey) && dropOption == true)
                        {
                            dropOption = false;
                        }
                    }
                }

                #endregion
                
                #region IF USER SELECTS PARACHUTE

                // On a gamepad, xboxSecondButton picks the parachute only with the right stick
                // centred. With the stick moved, the same button swaps melee type instead.
                if (isKeyPressed(parachuteKey) || (Function.Call<bool>("IS_BUTTON_PRESSED", 0, xboxSecondButton) && rightStick_y == 0 && rightStick_x == 0))
                {
                    // The parachute can be picked only if paraSlot was set by START_MENU, meaning
                    // the parachute slot held Episodic_21 when the menu opened. Picking it sets
                    // category 8 and resets the pointer inputs.
                    if (paraSlot)
                    {
                        zapamietaj = 8;

                        if (useXboxController)
                        {
                            rightStick_y = 0;
                            rightStick_x = 0;
                        }
                        else
                        {
                            // Same point START_MENU uses: horizontal centre, 40 pixels above the
                            // vertical centre of the current resolution.
                            Mysz = new Point(Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 40);
                        }
                    }
                }

                #endregion

                #region HOLDING SWITCH WEAPONS - HOLD CHECK

                // Holding handbrake or Action, or shooting, switches right away, runs
                // TimeOutScroller with this tick's arguments and ends the tick.
                if (Game.isGameKeyPressed(GameKey.Veh_Handbrake) || Game.isGameKeyPressed(GameKey.Action) || Player.Character.isShooting)
                {
                    Switching_without_hold();
                    TimeOutScroller(sender, x);
                    return;
                }

                #endregion
                
                #region MELEE EXCHANGE

                // The same xboxSecondButton that picks the parachute with the stick centred swaps
                // melee type here when the stick is moved.
                if (isKeyPressed(switchTypeKey) ||  (Function.Call<bool>("IS_BUTTON_PRESSED", 0, xboxSecondButton) && (rightStick_y != 0 || rightStick_x != 0)))
                {
                    // Works only on category 2 and outside the debounce. The timer is started
                    // before the weapon check, so a press with an unlisted melee weapon still
                    // blocks input for the interval.
                    if (zapamietaj == 2 && !timeoutDynamic.isRunning)
                    {
                        timeoutDynamic.Interval = 20;
                        timeoutDynamic.Start();
                    
                        if (Player.Character.Weapons.inSlot(WeaponSlot.Melee) == Weapon.Melee_BaseballBat ||
                            Player.Character.Weapons.inSlot(WeaponSlot.Melee) == Weapon.Melee_Knife || 
                            Player.Character.Weapons.inSlot(WeaponSlot.Melee) == Weapon.Melee_PoolCue ||
                            Player.Character.Weapons.inSlot(WeaponSlot.Melee) == Weapon.Episodic_4)
                        {
                            // rodzajMelle cycles between 1 and 2: from 1 it becomes 2; from 2 it
                            // becomes 3 and wraps to 1.
                            rodzajMelle++;
                            if (rodzajMelle == 3)
                                rodzajMelle = 1;

                            if (rodzajMelle == -1)
                                rodzajMelle = 2;
                        }
                    }
                }

                #endregion

                #region CHANGING WHEEL WEAPONS - PC USER

                // PC cycling through categories 0 to 8, one step per debounce interval, with
                // wheelSensitive setting how fast a held key repeats.
                if (!useXboxController && !timeoutDynamic.isRunning)
                {

                    if (Game.isGameKeyPressed(GameKey.SelectWeaponUnarmed))
                    {
                        zapamietaj++;

                        // Going up from 8 wraps to 0; 8 is kept only if the parachute slot holds
                        // Episodic_21. Example: from 7, up gives 8, and without the parachute it
                        // becomes 0.
                        if (zapamietaj >= 9)
                            zapamietaj = 0;

                        if (zapamietaj == 8 && Player.Character.Weapons.inSlot(WeaponSlot.Parachute) != Weapon.Episodic_21)
                            zapamietaj = 0;

                        timeoutDynamic.Interval = wheelSensitive;
                        timeoutDynamic.Start();
                    }
                    
                    if (Game.isGameKeyPressed(GameKey.SelectWeaponMelee))
                    {
                            zapamietaj--;

                            // Going down from 0 gives -1, which wraps to 8; without the parachute
                            // it moves on to 7, so 8 is skipped both ways.
                            if (zapamietaj <= -1)
                                zapamietaj = 8;

                            if (zapamietaj == 8 && Player.Character.Weapons.inSlot(WeaponSlot.Parachute) != Weapon.Episodic_21)
                                zapamietaj = 7;

                            timeoutDynamic.Interval = wheelSensitive;
                            timeoutDynamic.Start();
                    }
                }

                #endregion
            }
        }
        /// <summary>
        /// Opens the menu only if the player is alive and not in water, on fire or ragdolled. If
        /// any check fails, nothing happens and Switch_ON_OFF stays false, so OnTick will try again
        /// on the next input.
        /// </summary>
        void START_MENU()
        {
            #region CHECK IF USER IS IN DANGEROUS SITUATION (IN CAR, FALLING, IN WATER ETC.)

            if (Player.Character.isAlive && !Player.Character.isDead && !Player.Character.isInWater && !Player.Character.isOnFire && !Player.Character.isRagdoll)
            {

                // In a vehicle without switchingInCar, the weapon is switched directly and the
                // menu is not opened.
                if (!switchingInCar && Player.Character.isInVehicle())
                {
                    Switching_without_hold();
                    return;
                }

                #endregion

                #region PLAY SOUND "SWITCH ON" IF USER CALLED MENU

                if (allowSounds)
                {
                    // The old sound id is stopped and released before a fresh one is taken, so
                    // each opening uses a new id. OnTick's highlight sound then plays on that same
                    // soundID_hud.
                    Function.Call("STOP_SOUND", soundID_hud);
                    Function.Call("RELEASE_SOUND_ID", soundID_hud);

                    soundID_hud = Function.Call<int>("GET_SOUND_ID");

                    if (maxpayneSoundStyle)
                    {
                        Function.Call("PLAY_SOUND_FRONTEND", soundID_hud, "HEADLAMP_SWITCH_BEAM_ON");
                    }
                    else
                    {
                        Function.Call("PLAY_SOUND_FRONTEND", soundID_hud, "FRONTEND_MENU_MP_UNREADY");
                    }
                }

                #endregion

                #region LOADING BLOCKING INFORMATION "PARASLOT"

                // paraSlot is captured once here, so OnTick's parachute choice reflects the
                // parachute slot at the moment the menu opened.
                if (Player.Character.Weapons.inSlot(WeaponSlot.Parachute) == Weapon.Episodic_21)
                {
                    paraSlot = true;
                }
                else
                {
                    paraSlot = false;
                }

                #endregion
                #region BLOCKING WHEEL WEAPONS

                // Stops the game's own weapon switching while the menu decides what to give.
                Player.Character.BlockWeaponSwitching = true;

                #endregion

                #region RESETING MOUSE CURSOR

                    Mysz = new Point(Game.Resolution.Width / 2, Game.Resolution.Height / 2 - 40);
                
                #endregion
                #region SCREEN EFFECTS AND CAMERA

                // Turns on high depth of field, optionally applies the timecycle modifier, hides
                // the weapon icon and disables camera control before starting plynnePaski.
                Function.Call("SET_USE_HIGHDOF", true);

                if (useTimecycle)
                {
                    Function.Call("SET_TIMECYCLE_MODIFIER", "valvinex");
                }

                Function.Call("SET_HIDE_WEAPON_ICON", true);
                
                Function.Call("SET_GAME_CAMERA_CONTROLS_ACTIVE", false);
                plynnePaski.Start();

                #endregion

                #region REMOVE ROCKSTAR HUD

                // Hides the game HUD but keeps the radar shown.
                Function.Call("DISPLAY_HUD", false);
                Function.Call("DISPLAY_RADAR", true);

                #endregion

                #region SELECTING CURRENT WEAPON CATEGORY

                    // Maps the current weapon type to a category: assault 0, sniper 1, melee or
                    // unarmed 2, shotgun 3, heavy 4, thrown 5, handgun 6, SMG 7. The checks are
                    // independent ifs, so the last match wins. If none match, zapamietaj and
                    // defaultZapamietaj keep their earlier values.
                    if (Player.Character.Weapons.AnySMG == Player.Character.Weapons.CurrentType)
                    {
                        zapamietaj = 7;
                        defaultZapamietaj = 7;
                    }
                    if (Player.Character.Weapons.AnySniperRifle == Player.Character.Weapons.CurrentType)
                    {
                        zapamietaj = 1;
                        defaultZapamietaj = 1;
                    }
                    if (Player.Character.Weapons.AnyMelee == Player.Character.Weapons.CurrentType || Player.Character.Weapons.Unarmed == Player.Character.Weapons.CurrentType)
                    {

                        // rodzajMelle starts at 2 when a melee weapon is held and at 1 when
                        // unarmed, which matches the two states the melee exchange in OnTick
                        // cycles through.
                        if (Player.Character.Weapons.AnyMelee == Player.Character.Weapons.CurrentType)
                        {
                            rodzajMelle = 2;
                        }
                        else
                        {
                            rodzajMelle = 1;
                        }

                        zapamietaj = 2;
                        defaultZapamietaj = 2;
                    }
                    if (Player.Character.Weapons.AnyShotgun == Player.Character.Weapons.CurrentType)
                    {
                        zapamietaj = 3;
                        defaultZapamietaj = 3;
                    }
                    if (Player.Character.Weapons.AnyThrown == Player.Character.Weapons.CurrentType)
                    {
                        zapamietaj = 5;
                        defaultZapamietaj = 5;
                    }
                    if (Player.Character.Weapons.AnyHeavyWeapon == Player.Character.Weapons.CurrentType)
                    {
                        zapamietaj = 4;
                        defaultZapamietaj = 4;
                    }
                    if (Player.Character.Weapons.AnyHandgun == Player.Character.Weapons.CurrentType)
                    {
                        zapamietaj = 6;
                        defaultZapamietaj = 6;
                    }
                    if (Player.Character.Weapons.AnyAssaultRifle == Player.Character.Weapons.CurrentType)
                    {
                        zapamietaj = 0;
                        defaultZapamietaj = 0;
                    }
                    #endregion

                #region PLAYER SETTING

                // Re-selects the weapon type already in hand.
                Player.Character.Weapons.Select(Player.Character.Weapons.CurrentType);

                #endregion

                #region SLOW MOTION

                if (allowSlowMotion)
                {
                    // A very small time scale that is not zero nearly freezes the game while the
                    // menu is shown.
                    Game.TimeScale = 0.0001f;
                }

                #endregion

                // Set last, so OnTick enters the open-menu block only after all setup above has
                // run.
                Switch_ON_OFF = true;
            }
        }
        /// <summary>
        /// OnTick reads timeoutDynamic.isRunning as a debounce; stopping here on the first tick
        /// turns each Start into a one-shot delay of Interval.
        /// </summary>
        void timeoutDynamicTICK(object sender, EventArgs x)
        {
            timeoutDynamic.Stop();
        }

        /// <summary>
        /// Each tick re-applies the timecycle modifier while in a vehicle, draws the info window,
        /// eases the shown stats and then picks the next targets.
        /// </summary>
        void plynnePaskiTICK(object sender, EventArgs x)
        {
            if (Player.Character.isInVehicle() && useTimecycle)
            {
                Function.Call("SET_TIMECYCLE_MODIFIER", "valvinex");
            }

            #region DRAWING WEAPON INFORMATIONS

            // The info window is drawn only when weaponHUDinformations is nonzero. Its height
            // scales with fontSize, so fontSize 20 gives a height of 6.5.
            if (weaponHUDinformations != 0)
            {
                Function.Call("DRAW_CURVED_WINDOW", 0.88, 0.05, 0.11, fontSize * 6.5f / 20, 80);
            }

            #endregion

            #region SMOOTHING BARS

            // Each stat closes a third of its gap per tick while the gap exceeds 5, then snaps to
            // the target. Example from 0 toward 30: the gap of 30 adds 10, the gap of 20 adds
            // about 6.7 (6 if the fields are integers), and so on until the gap is 5 or less.
            if (oldDamage < currentDamage && Math.Abs(currentDamage - oldDamage) > 5)
            {
                oldDamage += Math.Abs(currentDamage - oldDamage) / 3;
            }
            else if (oldDamage < currentDamage)
            {
                oldDamage += Math.Abs(currentDamage - oldDamage);
            }

            if (oldDamage > currentDamage && Math.Abs(currentDamage - oldDamage) > 5)
            {
                oldDamage -= Math.Abs(oldDamage - currentDamage) / 3;
            }
            else if (oldDamage > currentDamage)
            {
                oldDamage -= Math.Abs(currentDamage - oldDamage);
            }

            if (oldFireRate < currentFireRate && Math.Abs(currentFireRate - oldFireRate) > 5)
            {
                oldFireRate += Math.Abs(currentFireRate - oldFireRate) / 3;
            }
            else if (oldFireRate < currentFireRate)
            {
                oldFireRate += Math.Abs(currentFireRate - oldFireRate);
            }

            if (oldFireRate > currentFireRate && Math.Abs(currentFireRate - oldFireRate) > 5)
            {
                oldFireRate -= Math.Abs(oldFireRate - currentFireRate) / 3;
            }
            else if (oldFireRate > currentFireRate)
            {
                oldFireRate -= Math.Abs(currentFireRate - oldFireRate);
            }

            // Accuracy uses a 0.04 threshold instead of 5, so it is eased on a fractional scale.
            if (oldAccuracy < currentAccuracy && Math.Abs(currentAccuracy - oldAccuracy) > 0.04)
            {
                oldAccuracy += Math.Abs(currentAccuracy - oldAccuracy) / 3;
            }
            else if (oldAccuracy < currentAccuracy)
            {
                oldAccuracy += Math.Abs(currentAccuracy - oldAccuracy);
            }

            if (oldAccuracy > currentAccuracy && Math.Abs(currentAccuracy - oldAccuracy) > 0.04)
            {
                oldAccuracy -= Math.Abs(oldAccuracy - currentAccuracy) / 3;
            }
            else if (oldAccuracy > currentAccuracy)
            {
                oldAccuracy -= Math.Abs(currentAccuracy - oldAccuracy);
            }

            if (oldRange < currentRange && Math.Abs(currentRange - oldRange) > 5)
            {
                oldRange += Math.Abs(currentRange - oldRange) / 3;
            }
            else if (oldRange < currentRange)
            {
                oldRange += Math.Abs(currentRange - oldRange);
            }

            if (oldRange > currentRange && Math.Abs(currentRange - oldRange) > 5)
            {
                oldRange -= Math.Abs(oldRange - currentRange) / 3;
            }
            else if (oldRange > currentRange)
            {
                oldRange -= Math.Abs(currentRange - oldRange);
            }

            // Bar lengths are the eased value as a fraction of its maximum, times 2. Fire rate is
            // inverted, so a lower value gives a longer bar. Example: maxFireRateHUD 1000 and
            // oldFireRate 250 give 1.5.
            rysowanieDamage = (oldDamage / maxDamageHUD) * 2;
            rysowanieFireRate = ((maxFireRateHUD - oldFireRate) / maxFireRateHUD) * 2;
            rysowanieAccuracy = (oldAccuracy / maxAccuracyHUD) * 2;
            rysowanieRange = (oldRange / maxRangeHUD) * 2;

            #endregion

            // The targets come from the stat arrays at index weaponHUDinformations for 1 to 23, so
            // each array needs at least 24 entries. They are set after the easing step, so a new
            // target starts moving on the next tick.
            switch (weaponHUDinformations)
            {
                // 0 and any value outside 1 to 23 zero damage, accuracy and range and set the fire
                // rate to its maximum, which the inverted formula turns into a zero-length bar.
                default:
                    currentDamage = 0;
                    currentFireRate = maxFireRateHUD;
                    currentAccuracy = 0;
                    currentRange = 0;
                    break;
                case 1:
                    currentDamage = Damage[1];
                    currentFireRate = FireRate[1];
                    currentAccuracy = Accuracy[1];
                    currentRange = Range[1];
                    break;
                case 2:
                    currentDamage = Damage[2];
                    currentFireRate = FireRate[2];
                    currentAccuracy = Accuracy[2];
                    currentRange = Range[2];
                    break;
                case 3:
                    currentDamage = Damage[3];
                    currentFireRate = FireRate[3];
                    currentAccuracy = Accuracy[3];
                    currentRange = Range[3];
                    break;
                case 4:
                    currentDamage = Damage[4];
                    currentFireRate = FireRate[4];
                    currentAccuracy = Accuracy[4];
                    currentRange = Range[4];
                    break;
                case 5:
                    currentDamage = Damage[5];
                    currentFireRate = FireRate[5];
                    currentAccuracy = Accuracy[5];
                    currentRange = Range[5];
                    break;
                case 6:
                    currentDamage = Damage[6];
                    currentFireRate = FireRate[6];
                    currentAccuracy = Accuracy[6];
                    currentRange = Range[6];
                    break;
                case 7:
                    currentDamage = Damage[7];
                    currentFireRate = FireRate[7];
                    currentAccuracy = Accuracy[7];
                    currentRange = Range[7];
                    break;
                case 8:
                    currentDamage = Damage[8];
                    currentFireRate = FireRate[8];
                    currentAccuracy = Accuracy[8];
                    currentRange = Range[8];
                    break;
                case 9:
                    currentDamage = Damage[9];
                    currentFireRate = FireRate[9];
                    currentAccuracy = Accuracy[9];
                    currentRange = Range[9];
                    break;
                case 10:
                    currentDamage = Damage[10];
                    currentFireRate = FireRate[10];
                    currentAccuracy = Accuracy[10];
                    currentRange = Range[10];
                    break;
                case 11:
                    currentDamage = Damage[11];
                    currentFireRate = FireRate[11];
                    currentAccuracy = Accuracy[11];
                    currentRange = Range[11];
                    break;
                case 12:
                    currentDamage = Damage[12];
                    currentFireRate = FireRate[12];
                    currentAccuracy = Accuracy[12];
                    currentRange = Range[12];
                    break;
                case 13:
                    currentDamage = Damage[13];
                    currentFireRate = FireRate[13];
                    currentAccuracy = Accuracy[13];
                    currentRange = Range[13];
                    break;
                case 14:
                    currentDamage = Damage[14];
                    currentFireRate = FireRate[14];
                    currentAccuracy = Accuracy[14];
                    currentRange = Range[14];
                    break;
                case 15:
                    currentDamage = Damage[15];
                    currentFireRate = FireRate[15];
                    currentAccuracy = Accuracy[15];
                    currentRange = Range[15];
                    break;
                case 16:
                    currentDamage = Damage[16];
                    currentFireRate = FireRate[16];
                    currentAccuracy = Accuracy[16];
                    currentRange = Range[16];
                    break;
                case 17:
                    currentDamage = Damage[17];
                    currentFireRate = FireRate[17];
                    currentAccuracy = Accuracy[17];
                    currentRange = Range[17];
                    break;
                case 18:
                    currentDamage = Damage[18];
                    currentFireRate = FireRate[18];
                    currentAccuracy = Accuracy[18];
                    currentRange = Range[18];
                    break;
                case 19:
                    currentDamage = Damage[19];
                    currentFireRate = FireRate[19];
                    currentAccuracy = Accuracy[19];
                    currentRange = Range[19];
                    break;
                case 20:
                    currentDamage = Damage[20];
                    currentFireRate = FireRate[20];
                    currentAccuracy = Accuracy[20];
                    currentRange = Range[20];
                    break;
                case 21:
                    currentDamage = Damage[21];
                    currentFireRate = FireRate[21];
                    currentAccuracy = Accuracy[21];
                    currentRange = Range[21];
                    break;
                case 22:
                    currentDamage = Damage[22];
                    currentFireRate = FireRate[22];
                    currentAccuracy = Accuracy[22];
                    currentRange = Range[22];
                    break;
                case 23:
                    currentDamage = Damage[23];
                    currentFireRate = FireRate[23];
                    currentAccuracy = Accuracy[23];
                    currentRange = Range[23];
                    break;
                case 0:
                    currentDamage = 0;
                    currentFireRate = maxFireRateHUD;
                    currentAccuracy = 0;
                    currentRange = 0;
                    break;
            }
        }
    }
}
