using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GTA;
using GTA.Native;

namespace ZalvoRia
{
    public partial class GTA_5_HUD : Script
    {
        void GIVE_WEAPONS()
        {
            Weapon weaponInUse;
            Weapon weaponToDrop;

            // The weapon held before any change is captured first so the sound check further down
            // can tell whether anything was actually switched.
            weaponInUse = Player.Character.Weapons.Current;

            if (zapamietaj == 2) //MELEE
            {
                if (rodzajMelle == 2) //MELEE
                {
                    if (Player.Character.Weapons.inSlot(WeaponSlot.Melee) == Weapon.KNUCKLE)
                    {
                        // The delayed give with the last argument true makes the already-owned
                        // weapon the current one; the slot check ensures only a weapon already
                        // held in that slot is selected.
                        Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, (int)Weapon.KNUCKLE, 0, true);
                    }

                    else if (Player.Character.Weapons.inSlot(WeaponSlot.Melee) == Weapon.MACHETE)
                    {
                        Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, (int)Weapon.MACHETE, 0, true);
                    }

                    else if (Player.Character.Weapons.inSlot(WeaponSlot.Melee) == Weapon.BAT)
                    {
                        Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, (int)Weapon.BAT, 0, true);
                    }

                    else if (Player.Character.Weapons.inSlot(WeaponSlot.Melee) == Weapon.NIGHTSTICK)
                    {
                        Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, (int)Weapon.NIGHTSTICK, 0, true);
                    }
                }

                else if (rodzajMelle == 1) //UNARMED
                {
                    // Unarmed is given without a slot check because it needs no owned item.
                    Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, (int)Weapon.UNARMED, 0, true);
                }
            }

            // Non-melee categories are only given when the chosen category differs from
            // defaultZapamietaj, so picking the starting category leaves the current weapon as it
            // is.
            if (defaultZapamietaj != zapamietaj)
            {
                //SNIPER
                if (zapamietaj == 7)
                {
                    if (Player.Character.Weapons.inSlot(WeaponSlot.Sniper) == Weapon.SNIPERRIFLE)
                    {
                        Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, (int)Weapon.SNIPERRIFLE, 0, true);
                    }

                    if (Player.Character.Weapons.inSlot(WeaponSlot.Sniper) == Weapon.HEAVYSNIPER)
                    {
                        Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, (int)Weapon.HEAVYSNIPER, 0, true);
                    }

                    if (Player.Character.Weapons.inSlot(WeaponSlot.Sniper) == Weapon.MARKSMANRIFLE)
                    {
                        Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, (int)Weapon.MARKSMANRIFLE, 0, true);
                    }

                    if (Player.Character.Weapons.inSlot(WeaponSlot.Sniper) == Weapon.RAYPISTOL)
                    {
                        Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, (int)Weapon.RAYPISTOL, 0, true);
                    }
                }

                //SPECIAL
                else if (zapamietaj == 1)
                {
                    if (Player.Character.Weapons.inSlot(WeaponSlot.Special) == Weapon.PARACHUTE)
                    {
                        // The parachute uses the immediate give call, unlike every other category,
                        // which uses the delayed one.
                        Function.Call("GIVE_WEAPON_TO_CHAR", Player.Character, (int)Weapon.PARACHUTE, 0, true);
                    }

                    if (Player.Character.Weapons.inSlot(WeaponSlot.Special) == Weapon.FIREEXTINGUISHER)
                    {
                        Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, (int)Weapon.FIREEXTINGUISHER, 0, true);
                    }

                    if (Player.Character.Weapons.inSlot(WeaponSlot.Special) == Weapon.BUSTED)
                    {
                        Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, (int)Weapon.BUSTED, 0, true);
                    }
                }
                //RIFLE
                else if (zapamietaj == 3)
                {
                    if (Player.Character.Weapons.inSlot(WeaponSlot.Rifle) == Weapon.ASSAULTRIFLE)
                    {
                        Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, (int)Weapon.ASSAULTRIFLE, 0, true);
                    }

                    if (Player.Character.Weapons.inSlot(WeaponSlot.Rifle) == Weapon.CARBINERIFLE)
                    {
                        Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, (int)Weapon.CARBINERIFLE, 0, true);
                    }

                    if (Player.Character.Weapons.inSlot(WeaponSlot.Rifle) == Weapon.COMPACTRIFLE)
                    {
                        Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, (int)Weapon.COMPACTRIFLE, 0, true);
                    }

                    if (Player.Character.Weapons.inSlot(WeaponSlot.Rifle) == Weapon.ADVANCEDRIFLE)
                    {
                        Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, (int)Weapon.ADVANCEDRIFLE, 0, true);
                    }

                    if (Player.Character.Weapons.inSlot(WeaponSlot.Rifle) == Weapon.BULLPUPRIFLE)
                    {
                        Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, (int)Weapon.BULLPUPRIFLE, 0, true);
                    }
                }
                //SHOTGUN
                else if (zapamietaj == 4)
                {
                    if (Player.Character.Weapons.inSlot(WeaponSlot.Shotgun) == Weapon.PUMPSHOTGUN)
                    {
                        Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, (int)Weapon.PUMPSHOTGUN, 0, true);
                    }

                    if (Player.Character.Weapons.inSlot(WeaponSlot.Shotgun) == Weapon.SAWEDOFFSHOTGUN || Player.Character.Weapons.inSlot(WeaponSlot.Shotgun) == Weapon.SAWEDOFFSHOTGUN)
                    {
                        Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, (int)Weapon.SAWEDOFFSHOTGUN, 0, true);
                    }
                }
                //SMG
                else if (zapamietaj == 5)
                {
                    if (Player.Character.Weapons.inSlot(WeaponSlot.SMG) == Weapon.MICROSMG)
                    {
                        Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, (int)Weapon.MICROSMG, 0, true);
                    }

                    if (Player.Character.Weapons.inSlot(WeaponSlot.SMG) == Weapon.MACHINEPISTOL)
                    {
                        Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, (int)Weapon.MACHINEPISTOL, 0, true);
                    }

                    if (Player.Character.Weapons.inSlot(WeaponSlot.SMG) == Weapon.MINISMG)
                    {
                        Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, (int)Weapon.MINISMG, 0, true);
                    }

                    if (Player.Character.Weapons.inSlot(WeaponSlot.SMG) == Weapon.SMG)
                    {
                        Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, (int)Weapon.SMG, 0, true);
                    }
                }
                //HEAVY
                else if (zapamietaj == 6)
                {
                    if (Player.Character.Weapons.inSlot(WeaponSlot.Heavy) == Weapon.GRENADELAUNCHER)
                    {
                        Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, (int)Weapon.GRENADELAUNCHER, 0, true);
                    }

                    if (Player.Character.Weapons.inSlot(WeaponSlot.Heavy) == Weapon.MINIGUN)
                    {
                        Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, (int)Weapon.MINIGUN, 0, true);
                    }

                    if (Player.Character.Weapons.inSlot(WeaponSlot.Heavy) == Weapon.ROCKETLAUNCHER)
                    {
                        Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, (int)Weapon.ROCKETLAUNCHER, 0, true);
                    }

                    if (Player.Character.Weapons.inSlot(WeaponSlot.Heavy) == Weapon.RPG)
                    {
                        Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, (int)Weapon.RPG, 0, true);
                    }
                }
                //THROWN
                else if (zapamietaj == 0)
                {
                    if (Player.Character.Weapons.inSlot(WeaponSlot.Thrown) == Weapon.GRENADE)
                    {
                        Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, (int)Weapon.GRENADE, 0, true);
                    }

                    if (Player.Character.Weapons.inSlot(WeaponSlot.Thrown) == Weapon.STICKYBOMB)
                    {
                        Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, (int)Weapon.STICKYBOMB, 0, true);
                    }

                    if (Player.Character.Weapons.inSlot(WeaponSlot.Thrown) == Weapon.PROXMINE)
                    {
                        Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, (int)Weapon.PROXMINE, 0, true);
                    }
                }
                //PETROLCAN
                else if (zapamietaj == 8)
                {
                    // The petrol can is selected from the inventory rather than given, so nothing
                    // happens when it is not owned.
                    Player.Character.Weapons.Select(Player.Character.Weapons.FromType(Weapon.PETROLCAN));
                }
            }

            // The drop runs on the keyboard key, on the pad button only while both right stick
            // axes truncate to zero, or when dropOption was toggled on from the menu.
            if (isKeyPressed(dropWeapon) || (Function.Call<bool>("IS_BUTTON_PRESSED", 0, xboxButton2) && (int)rightStick_y == 0 && (int)rightStick_x == 0) || dropOption)
            {
                weaponToDrop = Player.Character.Weapons.CurrentType;

                // Unarmed is never dropped, so an empty-handed drop request falls through to the
                // sound and restore steps.
                if (weaponToDrop != Weapon.UNARMED)
                {
                    // Only the knuckle test uses the held weapon; the machete and bat tests read
                    // the melee slot, so owning either of those also resets rodzajMelle to 1 when
                    // any weapon is dropped.
                    if (weaponToDrop == Weapon.KNUCKLE || Player.Character.Weapons.inSlot(WeaponSlot.Melee) == Weapon.MACHETE || Player.Character.Weapons.inSlot(WeaponSlot.Melee) == Weapon.BAT)
                    {
                        rodzajMelle = 1;
                    }

                    AnimationSet dispatch = new AnimationSet("gun@deagle");
                    String task = "discard";

                    // The animation set must be requested before the upper-body task can play it.
                    Function.Call("REQUEST_ANIMS", dispatch.Name);

                    Function.Call("TASK_PLAY_ANIM_SECONDARY_UPPER_BODY", Player.Character, task, dispatch.Name, 1f, false, true, 0, false, 0);

                    // A short wait lets the animation start before its time is moved to 0.3 of the
                    // clip.
                    Game.WaitInCurrentScript(100);

                    Function.Call("SET_CHAR_ANIM_CURRENT_TIME", Player.Character, dispatch.Name, task, 0.3f);

                    // This wait keeps the script paused through the discard motion so the weapon
                    // leaves the hand after the gesture, not before.
                    Game.WaitInCurrentScript(600);
                    Function.Call("STOP_PED_WEAPON_FIRING_WHEN_DROPPED", Player.Character);
                    // Ammo is cleared before the forced drop so the weapon left on the ground
                    // carries none.
                    Player.Character.Weapons.Current.Ammo = 0;
                    Function.Call("FORCE_CHAR_TO_DROP_WEAPON", Player.Character);
                    // The dropped type is also removed from the inventory, so it cannot be
                    // reselected after the drop.
                    Player.Character.Weapons.FromType(weaponToDrop).Remove();
                }
            }

            if (allowSounds)
            {
                // The switch sound plays only when the held weapon differs from the one captured
                // at the start.
                if (Player.Character.Weapons.Current != weaponInUse)
                {
                    // The previous sound id is stopped and released before a new one is taken, so
                    // each switch holds at most one id.
                    Function.Call("STOP_SOUND", soundID_hud);
                    Function.Call("RELEASE_SOUND_ID", soundID_hud);

                    soundID_hud = Function.Call<int>("GET_SOUND_ID");

                    if (maxpayneSoundStyle)
                    {
                        Function.Call("PLAY_SOUND_FRONTEND", soundID_hud, "JACOB_GUN_CAR_SELECT_WEAPON");
                    }
                    else
                    {
                        Function.Call("PLAY_SOUND_FRONTEND", soundID_hud, "FRONTEND_MENU_MP_SWITCH_TEAMS");
                    }
                }
            }

            // Everything from here on runs on every call, whether or not a weapon was given or
            // dropped, so the menu state, HUD, camera and switching always come back together.
            Switch_ON_OFF = false;

            // Native weapon switching is left blocked when disableOldSwitching is set.
            if (!disableOldSwitching)
            {
                Player.Character.BlockWeaponSwitching = false;
            }

            if (!noWeaponIcon)
            {
                Function.Call("SET_HIDE_WEAPON_ICON", false);
            }

            if (useTimecycle)
            {
                Function.Call("CLEAR_TIMECYCLE_MODIFIER");
            }

            Function.Call("SET_USE_HIGHDOF", false);
            Function.Call("DISPLAY_HUD", true);

            // The drop toggle is cleared after each pick, so a drop chosen in the menu applies to
            // one selection only.
            dropOption = false;

            plynnePaski.Stop();
            Function.Call("SET_GAME_CAMERA_CONTROLS_ACTIVE", true);

            if (allowSlowMotion)
            {
                // The ramp starts just above zero and adds 0.1 per step, so it runs ten steps
                // (0.0001, 0.1001 ... 0.9001) with a one-tick wait each, then the scale is pinned
                // to exactly 1 because the loop never reaches it.
                for (float i = 0.0001f; i < 1f; i += 0.1f)
                {
                    Game.TimeScale = i;
                    Wait(1);
                }

                Game.TimeScale = 1f;
            }
        }
        void SwitchDropOption()
        {
            // The toggle works only when switchingDropping is enabled; otherwise the drop state
            // stays as it is.
            if (switchingDropping)
            {
                if (dropOption)
                {
                    dropOption = false;
                }
                else
                {
                    dropOption = true;
                }
            }
        }

        /// <summary>
        /// Timer handler: when the wheel times out, the pick is finished as if confirmed, then the
        /// timer is stopped so it fires once.
        /// </summary>
        void TimeOutScroller(object sender, EventArgs x)
        {
            GIVE_WEAPONS();

            wheelTimeOut.Stop();
        }
    }
}
