/*
 * Finishes a weapon-wheel pick and connects the inputs that open and close the wheel. GIVE_WEAPONS
 * is the one closing path. It equips the weapon held in the slot group chosen in zapamietaj, can
 * drop the current weapon with an animation, and plays a change sound. It then restores switching,
 * HUD, camera and, when enabled, time scale. START_MENU opens the wheel and is reached from
 * Switching_without_hold (toggle use) or Menu_Start (key down); Set_Weapon (key up) and
 * TimeOutScroller (timer) close it. Switch_ON_OFF marks an open wheel, withoutHolding marks that
 * the next toggle call should give, and GIVE_WEAPONS clears both.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GTA;
using GTA.Native;

namespace ZalvoRia
{
    public partial class GTA_5_HUD : Script
    {
        /// <summary>
        /// Gives the pick and closes the wheel. zapamietaj selects a slot group: the branch
        /// comments name 0 rifle, 1 sniper, 2 melee, 3 shotgun, 4 heavy, 5 thrown, 6 handgun, 7 SMG
        /// and 8 parachute. The weapon given is the one the inventory already holds in that slot,
        /// and if the slot holds none of the listed types, nothing is given. It runs on the script
        /// thread and blocks it during the drop animation and the slow-motion ramp.
        /// </summary>
        void GIVE_WEAPONS()
        {
            Weapon weaponInUse;
            Weapon weaponToDrop;

            // Captured before any give so the sound step further down can tell whether the active
            // weapon really changed.
            weaponInUse = Player.Character.Weapons.Current;

            // Melee is handled here, outside the defaultZapamietaj test, so a melee pick gives
            // even when zapamietaj equals defaultZapamietaj; the later chain has no branch for 2.
            if (zapamietaj == 2) //MELEE
            {
                // rodzajMelle 2 gives the melee weapon in the slot and 1 gives Unarmed; the drop
                // step sets it to 1 after a melee weapon is thrown away, so a later melee pick
                // yields fists.
                if (rodzajMelle == 2) //MELEE
                {
                    if (Player.Character.Weapons.inSlot(WeaponSlot.Melee) == Weapon.Melee_BaseballBat)
                    {
                        Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, (int)Weapon.Melee_BaseballBat, 0, true);
                    }

                    else if (Player.Character.Weapons.inSlot(WeaponSlot.Melee) == Weapon.Melee_Knife)
                    {
                        Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, (int)Weapon.Melee_Knife, 0, true);
                    }

                    else if (Player.Character.Weapons.inSlot(WeaponSlot.Melee) == Weapon.Melee_PoolCue)
                    {
                        Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, (int)Weapon.Melee_PoolCue, 0, true);
                    }

                    else if (Player.Character.Weapons.inSlot(WeaponSlot.Melee) == Weapon.Episodic_4)
                    {
                        Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, (int)Weapon.Episodic_4, 0, true);
                    }
                }

                else if (rodzajMelle == 1) //UNARMED
                {
                    Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, (int)Weapon.Unarmed, 0, true);
                }
            }

            // The other groups give only when the pick differs from defaultZapamietaj; with
            // defaultZapamietaj 6, for example, picking 6 skips the handgun branch and gives
            // nothing.
            if (defaultZapamietaj != zapamietaj)
            {
                //SNIPER
                if (zapamietaj == 1)
                {
                    // These are separate ifs, but inSlot returns one weapon for the slot and each
                    // test compares against a different type, so at most one of them matches.
                    if (Player.Character.Weapons.inSlot(WeaponSlot.Sniper) == Weapon.SniperRifle_Basic)
                    {
                        Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, (int)Weapon.SniperRifle_Basic, 0, true);
                    }

                    if (Player.Character.Weapons.inSlot(WeaponSlot.Sniper) == Weapon.SniperRifle_M40A1)
                    {
                        Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, (int)Weapon.SniperRifle_M40A1, 0, true);
                    }

                    if (Player.Character.Weapons.inSlot(WeaponSlot.Sniper) == Weapon.Episodic_15)
                    {
                        Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, (int)Weapon.Episodic_15, 0, true);
                    }
                }

                //PARACHUTE
                else if (zapamietaj == 8)
                {
                    if (Player.Character.Weapons.inSlot(WeaponSlot.Parachute) == Weapon.Episodic_21)
                    {
                        // Unlike every other group, the parachute goes through GIVE_WEAPON_TO_CHAR
                        // rather than the delayed variant.
                        Function.Call("GIVE_WEAPON_TO_CHAR", Player.Character, (int)Weapon.Episodic_21, 0, true);
                    }
                }
                //RIFLE
                else if (zapamietaj == 0)
                {
                    if (Player.Character.Weapons.inSlot(WeaponSlot.Rifle) == Weapon.Rifle_AK47)
                    {
                        Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, (int)Weapon.Rifle_AK47, 0, true);
                    }

                    if (Player.Character.Weapons.inSlot(WeaponSlot.Rifle) == Weapon.Rifle_M4)
                    {
                        Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, (int)Weapon.Rifle_M4, 0, true);
                    }

                    if (Player.Character.Weapons.inSlot(WeaponSlot.Rifle) == Weapon.Episodic_14)
                    {
                        Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, (int)Weapon.Episodic_14, 0, true);
                    }
                }
                //SHOTGUN
                else if (zapamietaj == 3)
                {
                    if (Player.Character.Weapons.inSlot(WeaponSlot.Shotgun) == Weapon.Shotgun_Basic)
                    {
                        Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, (int)Weapon.Shotgun_Basic, 0, true);
                    }

                    if (Player.Character.Weapons.inSlot(WeaponSlot.Shotgun) == Weapon.Shotgun_Baretta)
                    {
                        Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, (int)Weapon.Shotgun_Baretta, 0, true);
                    }

                    if (Player.Character.Weapons.inSlot(WeaponSlot.Shotgun) == Weapon.Episodic_11)
                    {
                        Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, (int)Weapon.Episodic_11, 0, true);
                    }

                    if (Player.Character.Weapons.inSlot(WeaponSlot.Shotgun) == Weapon.Episodic_10)
                    {
                        Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, (int)Weapon.Episodic_10, 0, true);
                    }

                    if (Player.Character.Weapons.inSlot(WeaponSlot.Shotgun) == Weapon.Episodic_2)
                    {
                        Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, (int)Weapon.Episodic_2, 0, true);
                    }

                    if (Player.Character.Weapons.inSlot(WeaponSlot.Shotgun) == Weapon.Episodic_6)
                    {
                        Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, (int)Weapon.Episodic_6, 0, true);
                    }
                }
                //SMG
                else if (zapamietaj == 7)
                {
                    if (Player.Character.Weapons.inSlot(WeaponSlot.SMG) == Weapon.SMG_MP5)
                    {
                        Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, (int)Weapon.SMG_MP5, 0, true);
                    }

                    if (Player.Character.Weapons.inSlot(WeaponSlot.SMG) == Weapon.SMG_Uzi)
                    {
                        Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, (int)Weapon.SMG_Uzi, 0, true);
                    }

                    if (Player.Character.Weapons.inSlot(WeaponSlot.SMG) == Weapon.Episodic_12)
                    {
                        Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, (int)Weapon.Episodic_12, 0, true);
                    }

                    if (Player.Character.Weapons.inSlot(WeaponSlot.SMG) == Weapon.Episodic_13)
                    {
                        Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, (int)Weapon.Episodic_13, 0, true);
                    }
                }
                //HEAVY
                else if (zapamietaj == 4)
                {
                    if (Player.Character.Weapons.inSlot(WeaponSlot.Heavy) == Weapon.Heavy_RocketLauncher)
                    {
                        Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, (int)Weapon.Heavy_RocketLauncher, 0, true);
                    }

                    if (Player.Character.Weapons.inSlot(WeaponSlot.Heavy) == Weapon.Episodic_1)
                    {
                        Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, (int)Weapon.Episodic_1, 0, true);
                    }
                }
                //THROWN
                else if (zapamietaj == 5)
                {
                    if (Player.Character.Weapons.inSlot(WeaponSlot.Thrown) == Weapon.Thrown_Grenade)
                    {
                        Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, (int)Weapon.Thrown_Grenade, 0, true);
                    }

                    if (Player.Character.Weapons.inSlot(WeaponSlot.Thrown) == Weapon.Thrown_Molotov)
                    {
                        Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, (int)Weapon.Thrown_Molotov, 0, true);
                    }

                    if (Player.Character.Weapons.inSlot(WeaponSlot.Thrown) == Weapon.Episodic_16)
                    {
                        Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, (int)Weapon.Episodic_16, 0, true);
                    }

                    if (Player.Character.Weapons.inSlot(WeaponSlot.Thrown) == Weapon.Episodic_8)
                    {
                        Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, (int)Weapon.Episodic_8, 0, true);
                    }
                }
                //HANDGUN
                else if (zapamietaj == 6)
                {
                    if (Player.Character.Weapons.inSlot(WeaponSlot.Handgun) == Weapon.Handgun_Glock)
                    {
                        Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, (int)Weapon.Handgun_Glock, 0, true);
                    }

                    if (Player.Character.Weapons.inSlot(WeaponSlot.Handgun) == Weapon.Handgun_DesertEagle)
                    {
                        Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, (int)Weapon.Handgun_DesertEagle, 0, true);
                    }

                    if (Player.Character.Weapons.inSlot(WeaponSlot.Handgun) == Weapon.Episodic_9)
                    {
                        Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, (int)Weapon.Episodic_9, 0, true);
                    }

                    if (Player.Character.Weapons.inSlot(WeaponSlot.Handgun) == Weapon.Episodic_7)
                    {
                        Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, (int)Weapon.Episodic_7, 0, true);
                    }
                }
            }

            // Three triggers drop the weapon: the drop key, the pad button pressed while both
            // right-stick axes read zero after the int cast, or a dropOption armed earlier by
            // SwitchDropOption.
            if (isKeyPressed(dropWeaponKey) || (Function.Call<bool>("IS_BUTTON_PRESSED", 0, xboxSecondButton) && (int)rightStick_y == 0 && (int)rightStick_x == 0) || dropOption)
            {
                weaponToDrop = Player.Character.Weapons.CurrentType;

                // Fists cannot be dropped, so Unarmed skips the whole sequence and leaves
                // rodzajMelle unchanged.
                if (weaponToDrop != Weapon.Unarmed)
                {
                    // A dropped melee weapon leaves the fist as the melee type.
                    if (weaponToDrop == Weapon.Melee_BaseballBat || weaponToDrop == Weapon.Melee_Knife || weaponToDrop == Weapon.Melee_PoolCue || weaponToDrop == Weapon.Episodic_4)
                    {
                        rodzajMelle = 1;
                    }

                    // The discard animation plays as a secondary upper-body task. After 100 ms its
                    // current time is set to 0.3, and after 600 ms more the weapon leaves, so the
                    // script is held for about 700 ms.
                    AnimationSet animSet = new AnimationSet("gun@deagle");
                    String animName = "discard";

                    Function.Call("REQUEST_ANIMS", animSet.Name);

                    Function.Call("TASK_PLAY_ANIM_SECONDARY_UPPER_BODY", Player.Character, animName, animSet.Name, 1f, false, true, 0, false, 0);

                    Game.WaitInCurrentScript(100);

                    Function.Call("SET_CHAR_ANIM_CURRENT_TIME", Player.Character, animSet.Name, animName, 0.3f);

                    Game.WaitInCurrentScript(600);
                    // Firing is stopped and ammo zeroed before the forced drop, and the type is
                    // then removed from the inventory so the player cannot switch back to it.
                    Function.Call("STOP_PED_WEAPON_FIRING_WHEN_DROPPED", Player.Character);
                    Player.Character.Weapons.Current.Ammo = 0;
                    Function.Call("FORCE_CHAR_TO_DROP_WEAPON", Player.Character);
                    Player.Character.Weapons.FromType(weaponToDrop).Remove();
                }
            }

            if (allowSounds)
            {
                // Compared with the weapon captured at the start, so the sound plays only when a
                // give or a drop changed the active weapon; the old sound id is stopped and
                // released before a new one is taken.
                if (Player.Character.Weapons.Current != weaponInUse)
                {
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

            // Clearing both marks closes the wheel for every caller: Set_Weapon will not give
            // again until START_MENU reopens it, and the next Switching_without_hold call opens
            // rather than gives.
            Switch_ON_OFF = false;
            withoutHolding = false;

            // Weapon switching is unblocked here unless disableOldSwitching keeps it blocked.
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

            // A drop armed by SwitchDropOption covers a single close; the next one keeps the
            // weapon unless it is armed again.
            dropOption = false;

            plynnePaski.Stop();
            Function.Call("SET_GAME_CAMERA_CONTROLS_ACTIVE", true);

            // Ramps time up instead of jumping. i takes 0.0001, 0.1001 and so on up to 0.9001, ten
            // steps with Wait(1) after each. The loop exits below 1, so the scale is then set to
            // exactly 1.
            if (allowSlowMotion)
            {
                for (float i = 0.0001f; i < 1f; i += 0.1f)
                {
                    Game.TimeScale = i;
                    Wait(1);
                }

                Game.TimeScale = 1f;
            }
        }
        /// <summary>
        /// Toggles whether the next close of the wheel drops the current weapon, and does nothing
        /// unless switchingDropping is on; GIVE_WEAPONS reads dropOption and clears it.
        /// </summary>
        void SwitchDropOption()
        {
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
        /// The switch without holding: one call opens the wheel, the next gives the weapon. The mark
        /// is set before START_MENU, which in a vehicle (ENABLE_SWITCHING_IN_CAR off) calls back here
        /// at once, and that call gives without opening. In hold mode KeyDown and KeyUp own
        /// WEAPON_MENU_KEY, so its binding opens nothing there.
        /// </summary>
        void Switching_without_hold()
        {
            // Toggle trace: on the first call, if START_MENU leaves Switch_ON_OFF true,
            // withoutHolding ends true, and the second call lands here and gives. In a vehicle the
            // nested call gives first, GIVE_WEAPONS clears Switch_ON_OFF, and the assignment after
            // START_MENU leaves withoutHolding false.
            if (withoutHolding)
            {
                GIVE_WEAPONS();
            }
            else if (!Switch_ON_OFF && (enableSwitchingHud || useMouseWheel || !isKeyPressed(menuKey)))
            {
                // Opening needs a closed wheel and, unless the HUD switching or mouse wheel option
                // is on, a menu key that is not held down. withoutHolding is raised before
                // START_MENU so that a call back into this method during it takes the give branch.
                withoutHolding = true;
                START_MENU();
                withoutHolding = Switch_ON_OFF;
            }
        }

        /// <summary>
        /// Hold mode: WEAPON_MENU_KEY down opens the wheel once, however long it is held. In a
        /// vehicle START_MENU hands over to Switching_without_hold, which then gives at once.
        /// </summary>
        void Menu_Start(object sender, GTA.KeyEventArgs e)
        {
            // withoutHolding is true only while START_MENU runs, so a vehicle call back gives at
            // once. It is reset afterwards, so in hold mode the release in Set_Weapon gives, not a
            // later toggle call.
            if (e.Key == menuKey && !Switch_ON_OFF)
            {
                withoutHolding = true;
                START_MENU();
                withoutHolding = false;
            }
        }

        /// <summary>
        /// Hold mode: releasing WEAPON_MENU_KEY gives the highlighted weapon.
        /// </summary>
        void Set_Weapon(object sender, GTA.KeyEventArgs e)
        {
            // The Switch_ON_OFF test stops a release from giving when the press opened no wheel or
            // when a vehicle give has already closed it.
            if (e.Key == menuKey && Switch_ON_OFF)
            {
                GIVE_WEAPONS();
            }
        }

        void TimeOutScroller(object sender, EventArgs x)
        {
            // Closes the wheel with the current pick once wheelTimeOut elapses. The timer is
            // stopped only after the give returns, which can include the drop animation and the
            // slow-motion ramp.
            GIVE_WEAPONS();

            wheelTimeOut.Stop();
        }
    }
}
