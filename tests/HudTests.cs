using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GTA;
using Xunit;
using Weapon = GTA.Weapon;

namespace GTA_5_HUD.Tests
{
	public class HudTests
	{
		// The start.
		[Fact]
		public void Start_TakesTheIni_PassesOverAMissingIcon_ButNotAMissingCorner()
		{
			var s = new Session("NO_WEAPON_ICON=true", "DISABLE_OLD_SWITCHING=true");
			File.Delete("scripts/GTA_5_HUD/GLOCK.png");
			s.Start();
			Assert.Contains("SET_HIDE_WEAPON_ICON(True)", Host.Natives);
			Assert.True(s.Ped.BlockWeaponSwitching);

			File.Delete("scripts/GTA_5_HUD/CORNER_BLACK.png");
			Assert.Throws<FileNotFoundException>(() => new ZalvoRia.GTA_5_HUD());
		}

		// Turns open the wheel on the current category and step it; the timeout gives.
		[Fact]
		public void MouseWheel_TurnsOpenAndStep_TheTimeoutGives()
		{
			var s = Session.Start();
			s.Give(Weapon.Handgun_Glock, 120);
			s.Wheel(-1);
			Assert.Equal(1, s.Highlighted);
			s.Wheel(-1);
			s.Wheel(-1);
			Assert.Equal(7, s.Highlighted); // past 0 to 7: no parachute, so 8 is passed over
			s.Wheel(-1);
			Assert.Equal(6, s.Highlighted);

			s.Run(900);
			Assert.Equal(Weapon.Unarmed, s.InHand);
			s.Run(200);
			Assert.Equal(Weapon.Handgun_Glock, s.InHand);
			Assert.False(s.WheelDrawn);
		}

		// Icons, ammo and names, the episode's own, the weapon in hand and the layout.
		[Fact]
		public void Drawing_ShowsTheEpisodesIconsAmmoAndNames()
		{
			var s = new Session(GameEpisode.TLAD, "RESIZE_VALUE=3").Start();
			s.Give(Weapon.Episodic_7, 50, true);
			s.Give(Weapon.Episodic_1, 5);
			s.Press(Keys.Tab);

			Assert.NotNull(s.Sprite("CZ75.png"));
			Assert.True(s.Text("CZ 75B"));
			Assert.True(s.Text("34") && s.Text(" / 16") && s.Text("34/16"));
			Assert.NotNull(s.Sprite("GRENADE_L_TLAD.png"));
			Assert.Null(s.Sprite("GRENADE_LAUNCHER.png"));
			Assert.Equal(-1.574555f, s.Sprite("Cur_weapon.png").Rotation);
			Assert.Equal(1080 / 3f, s.Sprite("Circle.png").Width);
		}

		// Sounds and their style, slow motion, the dark background and effect, the stick and the debug cursor.
		[Fact]
		public void Options_FollowTheIni()
		{
			var s = Session.Start();
			s.Press(Keys.Tab);
			Assert.Contains("PLAY_SOUND_FRONTEND(1, HEADLAMP_SWITCH_BEAM_ON)", Host.Natives);
			Assert.Contains("SET_TIMECYCLE_MODIFIER(valvinex)", Host.Natives);
			Assert.Equal(0.0001f, Game.TimeScale);
			Assert.Contains(Host.Drawing, d => d.Kind == "rectangle" && d.Color.A == 50);

			s = Session.Start("ENABLE_MAX_PAYN3_SOUNDS=false", "ENABLE_SLOW_MOTION=false", "ENABLE_LITTLE_DARK_BACKGROUND=false", "ENABLE_GAME_DARK_EFFECT=false");
			s.Press(Keys.Tab);
			Assert.Contains("PLAY_SOUND_FRONTEND(1, FRONTEND_MENU_MP_UNREADY)", Host.Natives);
			Assert.DoesNotContain("SET_TIMECYCLE_MODIFIER(valvinex)", Host.Natives);
			Assert.Equal(1f, Game.TimeScale);
			Assert.DoesNotContain(Host.Drawing, d => d.Kind == "rectangle" && d.Color.A == 50);

			s = Session.Start("ENABLE_SOUNDS=false", "USE_MOUSE_WHEEL=false", "DRAW_STICK=false", "DEBUGGER_MOUSE_ICON=true");
			s.Key(Keys.Tab, true);
			Assert.DoesNotContain(Host.Natives, n => n.StartsWith("PLAY_SOUND_FRONTEND"));
			Assert.Null(s.Sprite("CirclePadInside.png"));
			Assert.Contains(Host.Drawing, d => d.Kind == "line");
		}

		// The bars of the highlighted gun come from the loaded weapon data, eased; melee has none.
		[Fact]
		public void Bars_FollowTheHighlightedGunsLoadedValues()
		{
			var s = new Session().WeaponInfo("common/data/weaponinfo.xml", "PISTOL", 50, 311, 0.25f, 150).Start();
			s.Give(Weapon.Handgun_Glock, 120, true);
			s.Press(Keys.Tab);
			s.Run(500);
			Assert.Equal(new[] { 0.5, 1.4996, 0.5, 1.5 }, s.Bars.Select(b => System.Math.Round(b, 4)).ToArray()); // fire rate: (1243 - 311) / 1243 x 2

			s.Wheel(-1); s.Wheel(-1); s.Wheel(-1); s.Wheel(-1); // to the fist
			s.Run(500);
			Assert.Empty(s.Bars);
		}

		[Fact]
		public void Bars_TakeTheEpisodesValueOverTheBaseGames()
		{
			var s = new Session(GameEpisode.TBOGT)
				.WeaponInfo("common/data/weaponinfo.xml", "PISTOL", 50, 311, 0.25f, 150)
				.WeaponInfo("TBoGT/common/data/weaponinfo.xml", "PISTOL", 150, 311, 0.25f, 150).Start();
			s.Give(Weapon.Handgun_Glock, 120, true);
			s.Press(Keys.Tab);
			s.Run(500);
			Assert.Equal(1.5f, s.Bars[0], 4);
		}

		// Hold mode, with the cursor or the flick.
		[Theory]
		[InlineData(true, false)]
		[InlineData(false, false)]
		[InlineData(false, true)]
		public void HoldMode_KeyDownOpens_TheMousePicks_KeyUpGives(bool cursor, bool drop)
		{
			var s = Session.Start("USE_MOUSE_WHEEL=false", "NEW_MOUSE_SELECTING=" + cursor);
			s.Give(Weapon.Rifle_AK47, 90);
			s.Key(Keys.Tab, true);
			s.Run(100);
			Assert.True(s.WheelDrawn);
			if (drop) s.Press(Keys.E);
			s.Move(60, 0);
			Assert.Equal(0, s.Highlighted);

			s.Key(Keys.Tab, false);
			Assert.Equal(drop ? Weapon.Unarmed : Weapon.Rifle_AK47, s.InHand);
			Assert.False(s.WheelDrawn);
		}

		// Toggle mode, also with Shift held.
		[Fact]
		public void ToggleMode_OnePressOpens_TheNextGives()
		{
			var s = Session.Start("ENABLE_SWITCHING_KEY_HUD=true", "USE_MOUSE_WHEEL=false");
			s.Give(Weapon.Handgun_Glock, 120);
			s.Press(Keys.Tab);
			s.Move(0, -60);
			s.Run(500);
			Assert.Equal(6, s.Highlighted);

			s.Key(Keys.ShiftKey, true);
			s.Press(Keys.Tab);
			Assert.Equal(Weapon.Handgun_Glock, s.InHand);
			Assert.False(s.WheelDrawn);
		}

		// The controller, holding the button or toggling it.
		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void Controller_ButtonOpens_TheStickPicks_AndGives(bool toggle)
		{
			var s = Session.Start("USE_XBOX_CONTROLLER=true", "USE_MOUSE_WHEEL=false", "ENABLE_SWITCHING_KEY_HUD=" + toggle);
			s.Give(Weapon.SMG_MP5, 60);
			s.Button(10, true);
			if (toggle) s.Button(10, false);
			Assert.True(s.WheelDrawn);
			s.Stick(100, -100);
			Assert.Equal(7, s.Highlighted);

			s.Button(10, toggle);
			Assert.Equal(Weapon.SMG_MP5, s.InHand);
			Assert.False(s.WheelDrawn);
		}

		// Shooting while the wheel is open gives at once, whichever way it was opened.
		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void QuickGive_ShootingGivesAtOnce_AndClosesTheWheel(bool openedByKey)
		{
			var s = Session.Start();
			s.Give(Weapon.Handgun_Glock, 120);
			if (openedByKey) s.Press(Keys.Tab);
			s.Wheel(1); s.Wheel(1); s.Wheel(1); s.Wheel(1);
			Assert.Equal(6, s.Highlighted);

			s.Ped.isShooting = true;
			s.Run(10);
			s.Ped.isShooting = false;
			s.Run(10);
			Assert.Equal(Weapon.Handgun_Glock, s.InHand);
			Assert.False(s.WheelDrawn);
			Assert.Equal(1f, Game.TimeScale);
		}

		// No wheel while dead; in a vehicle with switching there off, the key switches without it.
		[Fact]
		public void Safety_NoWheelWhenDead_AndInAVehicleTheKeySwitchesWithoutIt()
		{
			var s = Session.Start("ENABLE_SWITCHING_IN_CAR=false");
			s.Give(Weapon.Handgun_Glock, 120);
			s.Ped.isDead = true;
			s.Wheel(1);
			Assert.False(s.WheelDrawn);
			s.Ped.isDead = false;

			s.Wheel(1); s.Wheel(1); s.Wheel(1); s.Wheel(1);
			s.Run(1100);
			s.Give(Weapon.Rifle_AK47, 90, true);
			s.Ped.InVehicle = true;
			s.Press(Keys.Tab);
			Assert.Equal(Weapon.Handgun_Glock, s.InHand);
			Assert.False(s.WheelDrawn);
		}

		// Each slot's pick gives the weapon drawn there, all slots carrying one.
		[Theory]
		[InlineData(100, 0, Weapon.Rifle_M4)]
		[InlineData(100, 100, Weapon.SniperRifle_M40A1)]
		[InlineData(-100, 100, Weapon.Shotgun_Baretta)]
		[InlineData(-100, 0, Weapon.Heavy_RocketLauncher)]
		[InlineData(-100, -100, Weapon.Thrown_Molotov)]
		[InlineData(0, -100, Weapon.Handgun_DesertEagle)]
		[InlineData(100, -100, Weapon.SMG_Uzi)]
		public void Pick_GivesTheWeaponDrawnInThatSlot(int x, int y, Weapon weapon)
		{
			var s = Session.Start("USE_XBOX_CONTROLLER=true", "USE_MOUSE_WHEEL=false");
			foreach (Weapon carried in new[] { Weapon.Rifle_M4, Weapon.SniperRifle_M40A1, Weapon.Shotgun_Baretta, Weapon.Heavy_RocketLauncher, Weapon.Thrown_Molotov, Weapon.Handgun_DesertEagle, Weapon.SMG_Uzi })
				s.Give(carried, 10);
			s.Button(10, true);
			s.Stick(x, y);
			s.Button(10, false);
			Assert.Equal(weapon, s.InHand);
		}

		// The drop key marks the pick red; the give then drops the weapon in hand.
		[Fact]
		public void Drop_MarksTheWheelRed_AndDropsTheWeaponInHand()
		{
			var s = Session.Start();
			s.Give(Weapon.Handgun_Glock, 120, true);
			s.Wheel(1);
			s.Press(Keys.E);
			Assert.Contains(Host.Drawing, d => d.Name == "Circle.png" && d.Color == Color.Red);

			s.Run(1100);
			Assert.Contains("FORCE_CHAR_TO_DROP_WEAPON(player)", Host.Natives);
			Assert.Equal(Weapon.Unarmed, s.InHand);
			Assert.Equal(Weapon.None, s.Ped.Weapons.inSlot(WeaponSlot.Handgun));
		}

		// The melee type key switches the melee slot from the fist to the carried weapon.
		[Fact]
		public void MeleeType_SwitchesFistAndCarriedMeleeWeapon()
		{
			var s = Session.Start();
			s.Give(Weapon.Melee_Knife, 0);
			s.Press(Keys.Tab);
			Assert.True(s.Text("< 1 / 2 >"));
			Assert.NotNull(s.Sprite("FIST.png"));

			s.Press(Keys.ShiftKey);
			Assert.True(s.Text("< 2 / 2 >"));
			Assert.NotNull(s.Sprite("KNIFE.png"));
			s.Press(Keys.Tab);
			Assert.Equal(Weapon.Melee_Knife, s.InHand);
		}

		// In TBoGT the parachute key picks the carried parachute, and the give equips it.
		[Fact]
		public void Parachute_KeyPicksIt_AndTheGiveEquipsIt()
		{
			var s = new Session(GameEpisode.TBOGT).Start();
			s.Give(Weapon.Episodic_21, 1);
			s.Give(Weapon.Handgun_Glock, 50, true);
			s.Press(Keys.Tab);
			Assert.Equal(5, s.Sprite("PARACHUTE.png").Color.A);
			Assert.DoesNotContain(Host.Drawing, d => d.Name == "PARACHUTE.png" && d.Color.A == 255);

			s.Press(Keys.R);
			Assert.Contains(Host.Drawing, d => d.Name == "PARACHUTE.png" && d.Color.A == 255);
			Assert.True(s.Text("Parachute"));
			s.Press(Keys.Tab);
			Assert.Equal(Weapon.Episodic_21, s.InHand);
		}
	}
}
