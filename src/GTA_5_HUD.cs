/*
 * Builds the weapon-selection HUD's starting state when the script loads. It reads options, keys
 * and display names from the GTA_5_HUD settings file, and applies weapon-icon hiding and switch
 * blocking at once. It then works out icon sizes and an offset from the screen resolution and
 * aspect ratio, and loads the fonts and weapon textures. Per-weapon damage, shot timing, accuracy
 * and range come from the game's weaponinfo.xml for the running episode. Input, tick, timer and
 * drawing handlers are hooked last, so they only ever see a fully built object.
 */
using System;
using System.Globalization;
using System.IO;
using System.Xml.Linq;
using GTA;
using GTA.Native;

namespace ZalvoRia
{
	public partial class GTA_5_HUD : Script
	{
		/// <summary>
		/// Native int pointers for the stick axes, set to 0 in the constructor before any setting
		/// is read.
		/// </summary>
		private Pointer leftStick_x = new Pointer(typeof(int));
		private Pointer leftStick_y = new Pointer(typeof(int));
		private Pointer rightStick_x = new Pointer(typeof(int));
		private Pointer rightStick_y = new Pointer(typeof(int));
		/// <summary>
		/// Unlike the four stick pointers, this one is not given a starting value in the
		/// constructor.
		/// </summary>
		private Pointer myszWheel = new Pointer(typeof(int));
		private System.Windows.Forms.Keys menuKey;
		private System.Windows.Forms.Keys parachuteKey;
		private System.Windows.Forms.Keys switchTypeKey;
		private System.Windows.Forms.Keys dropWeaponKey;
		private bool Switch_ON_OFF;
		private bool disableOldSwitching;
		private bool noWeaponIcon;
		private bool fixInvisibleIcons;
		private bool developerIcon;
		private bool enableSwitchingHud;
		private bool withoutHolding;
		private bool useXboxController;
		private bool newSelecting;
		private bool drawStick;
		private bool switchingDropping;
		private bool dropOption;
		private bool switchingInCar;
		private bool allowSlowMotion;
		private bool allowSounds;
		private bool maxpayneSoundStyle;
		private bool useBlackRectangle;
		private bool useTimecycle;
		private bool useMouseWheel;
		private bool paraSlot;
		private int rodzajMelle = 1;
		
		private Texture backCircle;
		private Texture yourWeapon;
		private Texture paraChute;
		private Texture bat;
		private Texture knife;
		private Texture fist;
		private Texture glock;
		private Texture eagle;
		private Texture p44;
		private Texture microSMG;
		private Texture mp5;
		private Texture goldSMG;
		private Texture FN_P90;
		private Texture beretta;
		private Texture pumpShotgun;
		private Texture AA12exp;
		private Texture AA12;
		private Texture ak47;
		private Texture m4;
		private Texture M249;
		private Texture sniper1;
		private Texture psg1;
		private Texture DSR;
		private Texture molotov;
		private Texture grenade;
		private Texture sticky;
		private Texture rpg;
		private Texture grenadeL;
		private Texture poolcueTex;
		private Texture cz75Tex;
		private Texture grenadeLauncherTLADTex;
		private Texture pipebombTex;
		private Texture sawnoffTex;
		private Texture strikerTex;
		private Texture halfpoolcueTex;
		private Texture circlePad;
		private Texture circlePadinside;
		private Texture myCorner;
		
		private System.Drawing.Point Mysz;
		
		/// <summary>
		/// Per-weapon stat tables indexed by the position of the weapon type in Czytanie's list, so
		/// only indexes 1 to 23 are ever written by the code here. FireRate holds the XML's time
		/// between shots, so a larger value means slower fire.
		/// </summary>
		private float[] Damage = new float[26];
		private float[] FireRate = new float[26];
		private float[] Accuracy = new float[26];
		private float[] Range = new float[26];
		
		private float bronWidth;
		private float bronHeight;
		private float aspect;          //format ekranu
		private float mouseSensitiv;
		private float aspectRatio;
		private float resizeOption;
		private float heightCalculation;
		private float widthCalculation;
		private float iconsResize;
		private float fontSize;
		
		private float maxDamage;
		private float maxFireRate;
		private float maxAccuracy;
		private float maxRange;
		
		/// <summary>
		/// Scale tops for the stat bars, read from the MAX_HUD_* settings; maxFireRateHUD has 10
		/// added once every file has been read.
		/// </summary>
		private float maxDamageHUD;
		private float maxFireRateHUD;
		private float maxAccuracyHUD;
		private float maxRangeHUD;
		
		private float currentDamage;
		private float currentFireRate;
		private float currentAccuracy;
		private float currentRange;
		
		private float oldDamage;
		private float oldFireRate;
		private float oldAccuracy;
		private float oldRange;
		
		private float rysowanieDamage;
		private float rysowanieFireRate;
		private float rysowanieAccuracy;
		private float rysowanieRange;
		
		private string batName;
		private string knifeName;
		private string fistName;
		private string glockName;
		private string eagleName;
		private string p44Name;
		private string microSMGName;
		private string mp5Name;
		private string goldSMGName;
		private string FN_P90Name;
		private string winchName;
		private string berettaName;
		private string aa12Name;
		private string aa12expName;
		private string ak47Name;
		private string m4Name;
		private string M249Name;
		private string sniper1Name;
		private string psg1Name;
		private string DSRName;
		private string molotovName;
		private string grenadeName;
		private string stickyName;
		private string rpgName;
		private string grenadeLName;
		private string paraName;
		private string poolcueName;
		private string cz75Name;
		private string grenadeLauncherTLADName;
		private string pipebombName;
		private string sawnoffName;
		private string strikerName;
		private string halfpoolcueName;
		
		private Font ammoFont;
		private Font infoWeaponsFont;
		private Font rightUpAMMO;
		
		private int zapamietaj;
		private int defaultZapamietaj;
		private int smoothCircleX;
		private int smoothCircleY;
		private int ammoPistol;
		private int ammoShotgun;
		private int ammoSmg;
		private int ammoCarabin;
		private int ammoSniper;
		private int ammoHeavy;
		private int ammoThrow;
		
		private int xboxHudButton;
		private int xboxSecondButton;
		private int xboxDropButton;
		
		private int mouseWheelTimeout;
		private int wheelSensitive;
		
		private int soundID_hud;
		private int zapamietajAudio;
		private int weaponHUDinformations;
		
		/// <summary>
		/// wheelTimeOut takes its interval from MOUSE_WHEEL_TIMEOUT (default 1000) and is only
		/// created after the key bindings, while the other two timers are created first with fixed
		/// intervals of 0 and 1.
		/// </summary>
		private Timer wheelTimeOut;
		private Timer plynnePaski;
		private Timer timeoutDynamic;
		
		public GTA_5_HUD()
		{          //Inicjowanie - constructor
			myCorner = new Texture(File.ReadAllBytes("./scripts/GTA_5_HUD/CORNER_BLACK.png"));
			
			plynnePaski = new Timer(0, false);
			timeoutDynamic = new Timer(1, false);
			
			leftStick_x.SetValue<int>(0); //Xbox ;)
			leftStick_y.SetValue<int>(0);
			rightStick_x.SetValue<int>(0);
			rightStick_y.SetValue<int>(0);

			// Every Settings read must sit between Load here and the Settings.Dispose call further
			// down.
			SettingsFile.Open("GTA_5_HUD");
			Settings.Load();


			disableOldSwitching = Settings.GetValueBool("DISABLE_OLD_SWITCHING", "OPTIONS", false); //blocked weapon switching.
			enableSwitchingHud = Settings.GetValueBool("ENABLE_SWITCHING_KEY_HUD", "OPTIONS", false);
			noWeaponIcon = Settings.GetValueBool("NO_WEAPON_ICON", "OPTIONS", false); //Will remove bottom right weapon icon.

			// Applied straight away in the constructor, so a change to this option only takes
			// effect after the script is reloaded.
			if (noWeaponIcon)
			{
				Function.Call("SET_HIDE_WEAPON_ICON", true);
			}

			if (disableOldSwitching)
			{
				Player.Character.BlockWeaponSwitching = true;
			}

			developerIcon = Settings.GetValueBool("DEBUGGER_MOUSE_ICON", "OPTIONS", false); //Will show developer cursor
			fixInvisibleIcons = Settings.GetValueBool("FIX_BUG_INVISIBLE_ICONS", "OPTIONS", false);
			useXboxController = Settings.GetValueBool("USE_XBOX_CONTROLLER", "OPTIONS", false);
			newSelecting = Settings.GetValueBool("NEW_MOUSE_SELECTING", "OPTIONS", true); //wybor broni w stylu HUD 2.5 lub od HUD 2.6, oparte na mouse_x i mouse_y

			mouseSensitiv = Settings.GetValueFloat("MOUSE_SENSITIVE", "OPTIONS", 2f);
			drawStick = Settings.GetValueBool("DRAW_STICK", "OPTIONS", true);
			switchingDropping = Settings.GetValueBool("SWITCH_DROP_OPTION", "OPTIONS", true);
			switchingInCar = Settings.GetValueBool("ENABLE_SWITCHING_IN_CAR", "OPTIONS", true);
			allowSlowMotion = Settings.GetValueBool("ENABLE_SLOW_MOTION", "OPTIONS", true);
			allowSounds = Settings.GetValueBool("ENABLE_SOUNDS", "OPTIONS", true);
			maxpayneSoundStyle = Settings.GetValueBool("ENABLE_MAX_PAYN3_SOUNDS", "OPTIONS", true);
			useBlackRectangle = Settings.GetValueBool("ENABLE_LITTLE_DARK_BACKGROUND", "OPTIONS", true);
			useTimecycle = Settings.GetValueBool("ENABLE_GAME_DARK_EFFECT", "OPTIONS", true);

			useMouseWheel = Settings.GetValueBool("USE_MOUSE_WHEEL", "OPTIONS", true);
			mouseWheelTimeout = Settings.GetValueInteger("MOUSE_WHEEL_TIMEOUT", "OPTIONS", 1000);
			wheelSensitive = Settings.GetValueInteger("MOUSE_WHEEL_SENSITIVE", "OPTIONS", 10); //co ile klatek bedzie scrollowanie

			resizeOption = Settings.GetValueFloat("RESIZE_VALUE", "OPTIONS", 1.5f);
			// Both factors are 0 at the default RESIZE_VALUE of 1.5. At 3.0 the base is 3/1.5-1 =
			// 1, giving height 1/3.74/1.6628242 ≈ 0.1608 and width 1/4.902824/1.6628242 ≈ 0.1227.
			heightCalculation = (resizeOption / 1.5f - 1f) / 3.74f / 1.6628242f;
			widthCalculation = (resizeOption / 1.5f - 1f) / 4.902824f / 1.6628242f;

			iconsResize = Settings.GetValueFloat("ICONS_RESIZE", "OPTIONS", 1f);

			fontSize = Settings.GetValueFloat("FONT_SIZE", "OPTIONS", 0.6f);

			maxDamageHUD = Settings.GetValueFloat("MAX_HUD_DAMAGE", "OPTIONS", 200f);
			maxFireRateHUD = Settings.GetValueFloat("MAX_HUD_FIRERATE", "OPTIONS", 1233f);
			maxAccuracyHUD = Settings.GetValueFloat("MAX_HUD_ACCURACY", "OPTIONS", 1f);
			maxRangeHUD = Settings.GetValueFloat("MAX_HUD_RANGE", "OPTIONS", 200);

			menuKey = Settings.GetValueKey("WEAPON_MENU_KEY", "KEYS", System.Windows.Forms.Keys.Tab);  //klawisz jaki zostanie bindowany do swicza.
			// Binding the Shift combination as well keeps the menu key working while Shift is
			// held, which matters because SWITCH_TYPE_KEY defaults to ShiftKey.
			BindKey(menuKey | System.Windows.Forms.Keys.Shift, Switching_without_hold);                //W trybie bez przytrzymania trzeba go w tym miejscu zdefiniować.
			BindKey(menuKey, Switching_without_hold);
			parachuteKey = Settings.GetValueKey("PARACHUTE_SWITCH_KEY", "KEYS", System.Windows.Forms.Keys.R);
			switchTypeKey = Settings.GetValueKey("SWITCH_TYPE_KEY", "KEYS", System.Windows.Forms.Keys.ShiftKey);
			dropWeaponKey = Settings.GetValueKey("DROP_WEAPON_KEY", "KEYS", System.Windows.Forms.Keys.E);

			// Controller buttons are kept as raw integer codes rather than as Keys values.
			xboxHudButton = Settings.GetValueInteger("XBOX_BUTTON_HUD_ON", "KEYS", 10);
			xboxSecondButton = Settings.GetValueInteger("XBOX_BUTTON_SECOND", "KEYS", 19);
			xboxDropButton = Settings.GetValueInteger("XBOX_BUTTON_DROPPING", "KEYS", 5);

			batName = Settings.GetValueString("BAT_NAME", "NAMES", "Bat");
			knifeName = Settings.GetValueString("KNIFE_NAME", "NAMES", "Knife");
			fistName = Settings.GetValueString("FIST_NAME", "NAMES", "Fist");
			glockName = Settings.GetValueString("GLOCK_NAME", "NAMES", "Glock 17");
			eagleName = Settings.GetValueString("EAGLE_NAME", "NAMES", "Desert Eagle");
			p44Name = Settings.GetValueString("P44_NAME", "NAMES", "Pistol .44");
			microSMGName = Settings.GetValueString("MICRO_UZI_NAME", "NAMES", "Micro Uzi");
			mp5Name = Settings.GetValueString("SMG_NAME", "NAMES", "SW MP-10");
			goldSMGName = Settings.GetValueString("GOLD_UZI_NAME", "NAMES", "IMI Uzi");
			FN_P90Name = Settings.GetValueString("ASSAULT_SMG_NAME", "NAMES", "FN P90");
			winchName = Settings.GetValueString("PUMP_SHOTGUN_NAME", "NAMES", "Winchester 1300");

			// In TLAD the beretta field holds the pump shotgun instead, read from a different key
			// with a different default. The texture choice further down follows the same split.
			if (Game.CurrentEpisode == GameEpisode.TLAD)
			{
				berettaName = Settings.GetValueString("PUMPSHOTGUN_NAME", "NAMES", "Pump shotgun");
			}
			else
			{
				berettaName = Settings.GetValueString("COMBAT_SHOTGUN_NAME", "NAMES", "Beretta 1201");
			}

			aa12Name = Settings.GetValueString("AA12_AUTOMATIC_NAME", "NAMES", "AA-12 Automatic");
			aa12expName = Settings.GetValueString("AA12_EXP_NAME", "NAMES", "AA-12 Explosive");
			ak47Name = Settings.GetValueString("AK47_NAME", "NAMES", "AK 47");
			m4Name = Settings.GetValueString("M4_NAME", "NAMES", "M4 Carbine");
			M249Name = Settings.GetValueString("M249_NAME", "NAMES", "M249 SAW");
			sniper1Name = Settings.GetValueString("SNIPER_RIFLE_NAME", "NAMES", "M40A1");
			psg1Name = Settings.GetValueString("COMBAT_SNIPER_NAME", "NAMES", "PSG-1");
			DSRName = Settings.GetValueString("ADVANCED_SNIPER_NAME", "NAMES", "DSR-1");
			molotovName = Settings.GetValueString("MOLOTOV_NAME", "NAMES", "Molotov");
			grenadeName = Settings.GetValueString("GRENADE_NAME", "NAMES", "Mk2 Grenade");
			stickyName = Settings.GetValueString("STICKY_BOMB_NAME", "NAMES", "Satchel charges");
			rpgName = Settings.GetValueString("RPG_NAME", "NAMES", "RPG-7");
			grenadeLName = Settings.GetValueString("GRENADE_LAUNCHER_NAME", "NAMES", "Grenade Launcher");
			paraName = Settings.GetValueString("PARACHUTE_NAME", "NAMES", "Parachute");
			poolcueName = Settings.GetValueString("POOLCUE_NAME", "NAMES", "Poolcue");
			halfpoolcueName = Settings.GetValueString("HALF_POOLCUE_NAME", "NAMES", "Half Poolcue");
			cz75Name = Settings.GetValueString("CZ75_NAME", "NAMES", "CZ 75B");
			grenadeLauncherTLADName = Settings.GetValueString("GRENADE_LAUNCHER_TLAD_NAME", "NAMES", "HK69");
			pipebombName = Settings.GetValueString("PIPEBOMB_NAME", "NAMES", "Pipe Bomb");
			sawnoffName = Settings.GetValueString("SAWNOFF_NAME", "NAMES", "Sawn off shotgun");
			strikerName = Settings.GetValueString("SWEEPER_NAME", "NAMES", "Striker");

			// No Settings call may follow this point; everything after it relies only on the
			// fields filled above.
			Settings.Dispose();

			//Circle_HUD.ysc SPRAWDZANIE BRONI
			bronWidth = ((256f / Game.Resolution.Width) / 1.25f);       //szerokosc zalezy od resolution.Width
			// At 1920x1080 with the defaults the width is 256/1920/1.25 ≈ 0.1067 and the height
			// 128/1080/1.25 ≈ 0.0948. A RESIZE_VALUE above 1.5 shrinks both before ICONS_RESIZE
			// scales them.
			bronWidth = (bronWidth - (resizeOption / 1.5f - 1f) / 5f) * iconsResize;
			bronHeight = ((128f / Game.Resolution.Height) / 1.25f);      //wysokosc zalezy od resolution.Height
			bronHeight = (bronHeight - ((resizeOption / 1.5f - 1f) / 6.662824f)) * iconsResize;

			//Circle_HUD.ysc KOREKCJA USTAWIENIA - OPTYMALIZACJA RESOLUTION
			aspect = Function.Call<float>("GET_ASPECT_RATIO");        //pobierz format ekranu
			// After the negation aspect is 1.25 minus the ratio, and dividing it by eighty times
			// itself leaves 1/80 = 0.0125 for any ratio other than 1.25. For example, at 16:9 the
			// value is -0.5278, the divisor is -42.22, and the result is 0.0125.
			aspect -= 1.25f;
			aspect = -aspect;
			var divisor = aspect * 80;
			// Only an aspect ratio of exactly 1.25 makes divisor 0. In that case the division is
			// skipped and aspect stays 0.
			if (divisor != 0) //Safe math
			{
				aspect /= divisor;
			}
			// Narrow screens below 1.5 flip the offset to -0.025 and shrink both icon sizes by
			// 1.2. ICONS_RESIZE is multiplied in a second time at this step, so at 4:3 with
			// ICONS_RESIZE 2 the icons are scaled by 4/1.2.
			if (Function.Call<float>("GET_ASPECT_RATIO") < 1.5f)
			{
				aspect = -aspect * 2f;
				bronWidth = ((bronWidth / 1.2f) * iconsResize);
				bronHeight = ((bronHeight / 1.2f) * iconsResize);
			}
			// This option overrides both branches above and sets the offset to zero whatever the
			// screen shape.
			if (fixInvisibleIcons)
			{
				aspect = 0f;
			}
			// The raw ratio is stored apart from aspect, which by now holds only the derived
			// offset.
			aspectRatio = Function.Call<float>("GET_ASPECT_RATIO");

			// This font has a fixed 0.84 pixel size, while ammoFont and infoWeaponsFont follow
			// FONT_SIZE (default 0.6).
			rightUpAMMO = new Font("Arial", 0.84f, FontScaling.Pixel, true, false);
			rightUpAMMO.Effect = FontEffect.Edge;
			rightUpAMMO.EffectColor = System.Drawing.Color.Black;
			rightUpAMMO.EffectSize = 1;
			ammoFont = new Font("Impact", fontSize, FontScaling.Pixel, false, false);
			ammoFont.Effect = FontEffect.Shadow;
			ammoFont.EffectColor = System.Drawing.Color.Black;
			ammoFont.EffectSize = 1;
			// These three assignments replace the shadow values set just above, so ammoFont keeps
			// the Edge effect.
			ammoFont.Effect = FontEffect.Edge;
			ammoFont.EffectColor = System.Drawing.Color.Black;
			ammoFont.EffectSize = 1;
			infoWeaponsFont = new Font("Arial", fontSize, FontScaling.Pixel, false, false);

			// These textures go through loadFile, so a missing PNG gives an empty byte array
			// instead of throwing.
			circlePad = new Texture(loadFile("./scripts/GTA_5_HUD/CirclePad.png"));
			circlePadinside = new Texture(loadFile("./scripts/GTA_5_HUD/CirclePadInside.png"));

			backCircle = new Texture(loadFile("./scripts/GTA_5_HUD/Circle.png"));

			yourWeapon = new Texture(loadFile("./scripts/GTA_5_HUD/Cur_weapon.png"));

			paraChute = new Texture(loadFile("./scripts/GTA_5_HUD/PARACHUTE.png"));

			fist = new Texture(loadFile("./scripts/GTA_5_HUD/FIST.png"));
			bat = new Texture(loadFile("./scripts/GTA_5_HUD/BASEBALL.png"));
			knife = new Texture(loadFile("./scripts/GTA_5_HUD/KNIFE.png"));

			glock = new Texture(loadFile("./scripts/GTA_5_HUD/GLOCK.png"));
			eagle = new Texture(loadFile("./scripts/GTA_5_HUD/EAGLE.png"));
			p44 = new Texture(loadFile("./scripts/GTA_5_HUD/44MAG.png"));

			microSMG = new Texture(loadFile("./scripts/GTA_5_HUD/UZI.png"));
			mp5 = new Texture(loadFile("./scripts/GTA_5_HUD/MP5.png"));
			goldSMG = new Texture(loadFile("./scripts/GTA_5_HUD/TBOGT_UZI.png"));
			FN_P90 = new Texture(loadFile("./scripts/GTA_5_HUD/P90.png"));

			if (Game.CurrentEpisode == GameEpisode.TLAD)
			{
				beretta = new Texture(loadFile("./scripts/GTA_5_HUD/PUMPSHOTGUN.png"));
			}
			else
			{
				beretta = new Texture(loadFile("./scripts/GTA_5_HUD/COMBAT_SHOT.png"));
			}

			pumpShotgun = new Texture(loadFile("./scripts/GTA_5_HUD/SHOTGUNSMALL.png"));

			AA12exp = new Texture(loadFile("./scripts/GTA_5_HUD/AA12_EXP.png"));
			AA12 = new Texture(loadFile("./scripts/GTA_5_HUD/AA12.png"));

			ak47 = new Texture(loadFile("./scripts/GTA_5_HUD/AK47.png"));
			m4 = new Texture(loadFile("./scripts/GTA_5_HUD/M4.png"));
			M249 = new Texture(loadFile("./scripts/GTA_5_HUD/M249.png"));

			sniper1 = new Texture(loadFile("./scripts/GTA_5_HUD/SNIPER_RIFLE.png"));
			psg1 = new Texture(loadFile("./scripts/GTA_5_HUD/PSG_SNIPER.png"));
			DSR = new Texture(loadFile("./scripts/GTA_5_HUD/DSR1_SNIPER.png"));

			molotov = new Texture(loadFile("./scripts/GTA_5_HUD/MOLOTOV.png"));
			grenade = new Texture(loadFile("./scripts/GTA_5_HUD/GRENADE.png"));
			sticky = new Texture(loadFile("./scripts/GTA_5_HUD/STICKY_BOMB.png"));
			rpg = new Texture(loadFile("./scripts/GTA_5_HUD/RPG.png"));
			grenadeL = new Texture(loadFile("./scripts/GTA_5_HUD/GRENADE_LAUNCHER.png"));

			poolcueTex = new Texture(loadFile("./scripts/GTA_5_HUD/POOLCUE.png"));
			halfpoolcueTex = new Texture(loadFile("./scripts/GTA_5_HUD/POLLCUEHALF.png"));
			cz75Tex = new Texture(loadFile("./scripts/GTA_5_HUD/CZ75.png"));
			grenadeLauncherTLADTex = new Texture(loadFile("./scripts/GTA_5_HUD/GRENADE_L_TLAD.png"));
			pipebombTex = new Texture(loadFile("./scripts/GTA_5_HUD/PIPEBOMB.png"));
			sawnoffTex = new Texture(loadFile("./scripts/GTA_5_HUD/SAWNOFF.png"));
			strikerTex = new Texture(loadFile("./scripts/GTA_5_HUD/SWEEPER.png"));

			// The base game file is always read first. An episode file then overwrites only the
			// indexes for weapons it lists, so the base values stay for every other slot.
			// XDocument.Load throws if the file is missing, which stops the constructor.
			Czytanie(1);

			if (Game.CurrentEpisode == GameEpisode.TBOGT)
			{
				Czytanie(2);
			}

			if (Game.CurrentEpisode == GameEpisode.TLAD)
			{
				Czytanie(3);
			}

			// The 10 is added after the configured value is read, so the default 1233 becomes
			// 1243.
			maxFireRateHUD += 10f;  //Calculations

			// Slots 11 (RLAUNCHER) and 12 (the first EPISODIC_1) are set to the bar maximum,
			// replacing whatever damage the XML gave them.
			Damage[11] = maxDamageHUD;
			Damage[12] = maxDamageHUD;

			// Slot 20 is filled only if no file left a nonzero damage there. In TLAD, where the
			// file supplies it, the value read from the file is kept.
			if (Damage[20] == 0f)
			{
				Damage[20] = maxDamageHUD;
			}

			// Drawing is hooked before the key, tick and timer handlers; all of them are attached
			// only after every field above is set.
			PerFrameDrawing += OnPerFrameDrawing;

			// KeyDown and KeyUp are hooked only when both ENABLE_SWITCHING_KEY_HUD and
			// USE_MOUSE_WHEEL are off. Otherwise the menuKey bindings above are the only key entry.
			if (!enableSwitchingHud & !useMouseWheel)    //Bindowanie nastepuje tylko w przypadku braku włączenia przytrzymania, wirtualnego / prawdziwego
			{                                                   //joysticka.
				KeyDown += Menu_Start;
				KeyUp += Set_Weapon;
			}

			// The interval comes from the MOUSE_WHEEL_TIMEOUT setting read earlier.
			wheelTimeOut = new Timer(mouseWheelTimeout, false);

			// These handlers are attached last, after every field above has been set.
			Tick += OnTick;
			plynnePaski.Tick += plynnePaskiTICK;
			timeoutDynamic.Tick += timeoutDynamicTICK;
			wheelTimeOut.Tick += TimeOutScroller;
		}

		/// <summary>
		/// Reads a texture file. A missing file gives an empty array, so unlike CORNER_BLACK.png it
		/// does not stop the start.
		/// </summary>
		private byte[] loadFile(string path)
		{
			return File.Exists(path) ? File.ReadAllBytes(path) : new byte[0];
		}

		/// <summary>
		/// Reads the stat bars' values from the game's weaponinfo.xml: 1 the base game, 2 TBoGT, 3
		/// TLAD. Each weapon's damage, time between shots, accuracy and range go to the index that
		/// the drawing puts in weaponHUDinformations for it; other types are passed over.
		/// </summary>
		private void Czytanie(int episode)
		{
			// The episode number picks the file by position, so 1, 2 and 3 map to indexes 0, 1 and
			// 2. Any other value throws IndexOutOfRangeException.
			string[] files = { "./common/data/weaponinfo.xml", "./TBoGT/common/data/weaponinfo.xml", "./TLAD/common/data/weaponinfo.xml" };
			string[] types = { "", "PISTOL", "DEAGLE", "SHOTGUN", "BARETTA", "MICRO_UZI", "MP5", "AK47", "M4", "SNIPERRIFLE", "M40A1", "RLAUNCHER",
				"EPISODIC_1", "EPISODIC_9", "EPISODIC_10", "EPISODIC_11", "EPISODIC_12", "EPISODIC_13", "EPISODIC_14", "EPISODIC_15",
				"EPISODIC_1", "EPISODIC_2", "EPISODIC_6", "EPISODIC_7" };

			foreach (XElement weapon in XDocument.Load(files[episode - 1]).Descendants("weapon"))
			{
				// EPISODIC_1 stands twice: TBoGT's grenade launcher at 12, TLAD's at 20.
				string type = (string)weapon.Attribute("type");
				// A weapon with no type attribute gives a null type, which matches no entry and
				// returns -1. Index 0 is the empty string, so the check below skips both unknown
				// types and that placeholder.
				int index = episode == 3 ? Array.LastIndexOf(types, type) : Array.IndexOf(types, type);
				if (index < 1)
				{
					continue;
				}

				// The data element, its damage and aiming children, and each attribute must exist.
				// A missing element makes Wartosc dereference null, and a missing attribute makes
				// float.Parse throw ArgumentNullException.
				XElement data = weapon.Element("data");
				Damage[index] = Wartosc(data.Element("damage"), "base");
				FireRate[index] = Wartosc(data, "timebetweenshots");
				Accuracy[index] = Wartosc(data.Element("aiming"), "accuracy");
				Range[index] = Wartosc(data, "weaponrange");
			}
		}

		private static float Wartosc(XElement element, string attribute)
		{
			// The invariant culture makes a value such as "0.5" parse the same on systems whose
			// locale uses a comma as the decimal separator.
			return float.Parse((string)element.Attribute(attribute), CultureInfo.InvariantCulture);
		}
	}
}
