// Stand-in for GTA IV running ScriptHookDotNet: not the real game. It holds the game's state,
// runs the host loop on a virtual clock, answers natives and records what the script calls and
// draws. The example and the tests drive it. See README.md.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GTA.Native;

namespace GTA
{
	public static class Host
	{
		/// <summary>The length of one frame on the virtual clock, in ms.</summary>
		public const int FrameMs = 10;

		internal static readonly List<Script> Scripts = new List<Script>();
		internal static readonly List<Timer> Timers = new List<Timer>();
		private static Dictionary<string, string> textureFiles;
		private static int soundIds;

		public static int Clock { get; private set; }
		public static GameEpisode Episode { get; private set; }
		public static Size Resolution { get; private set; }
		public static Player Player { get; private set; }
		public static readonly HashSet<Keys> HeldKeys = new HashSet<Keys>();
		public static readonly HashSet<GameKey> GameKeys = new HashSet<GameKey>();
		public static readonly HashSet<int> Buttons = new HashSet<int>();
		/// <summary>The right stick, each axis -127..127.</summary>
		public static Point RightStick;
		/// <summary>This frame's mouse movement and wheel steps (up is positive); both are spent by the frame.</summary>
		public static Point MouseMovement;
		public static int Wheel;
		/// <summary>Every native called, as NAME(args), oldest first.</summary>
		public static readonly List<string> Natives = new List<string>();
		/// <summary>The draw calls of the frame being drawn, then of the last frame.</summary>
		public static List<Drawn> Drawing = new List<Drawn>();

		/// <summary>A new game: the player on foot with bare fists, nothing held, no script loaded.</summary>
		public static void Reset(GameEpisode episode, Size resolution)
		{
			Scripts.Clear();
			Timers.Clear();
			HeldKeys.Clear();
			GameKeys.Clear();
			Buttons.Clear();
			Natives.Clear();
			Drawing = new List<Drawn>();
			textureFiles = null;
			Clock = soundIds = Wheel = 0;
			RightStick = MouseMovement = Point.Empty;
			Episode = episode;
			Resolution = resolution;
			Player = new Player();
			Game.TimeScale = 1f;
		}

		/// <summary>One frame: each script's Tick, the due timers, then the drawing.</summary>
		public static void Frame()
		{
			Clock += FrameMs;
			foreach (Script script in Scripts.ToArray()) script.RaiseTick();
			foreach (Timer timer in Timers.ToArray())
				if (timer.isRunning && Clock >= timer.Due) timer.Fire();
			Drawing = new List<Drawn>();
			var e = new GraphicsEventArgs(new Graphics());
			foreach (Script script in Scripts.ToArray()) script.RaiseDrawing(e);
			MouseMovement = Point.Empty;
			Wheel = 0;
		}

		/// <summary>Frames until the clock has moved on by ms.</summary>
		public static void Run(int ms)
		{
			int end = Clock + ms;
			while (Clock < end) Frame();
		}

		/// <summary>A script's wait: the clock moves on, nothing else runs.</summary>
		public static void Wait(int ms) { Clock += Math.Max(0, ms); }

		/// <summary>A key goes down (KeyDown, then the binding for the key with the modifiers held) or up (KeyUp).</summary>
		public static void Key(Keys key, bool down)
		{
			if (down) HeldKeys.Add(key); else HeldKeys.Remove(key);
			Keys modifiers = (HeldKeys.Contains(Keys.ShiftKey) ? Keys.Shift : Keys.None)
				| (HeldKeys.Contains(Keys.ControlKey) ? Keys.Control : Keys.None)
				| (HeldKeys.Contains(Keys.Menu) ? Keys.Alt : Keys.None);
			foreach (Script script in Scripts.ToArray()) script.RaiseKey(down, key, modifiers);
		}

		/// <summary>The mouse wheel steps the game's weapons, so a turn also presses the weapon keys for its frame.</summary>
		public static bool IsGameKeyPressed(GameKey key)
		{
			return GameKeys.Contains(key) || (key == GameKey.SelectWeaponUnarmed && Wheel > 0) || (key == GameKey.SelectWeaponMelee && Wheel < 0);
		}

		internal static object CallNative(string name, object[] args)
		{
			Natives.Add(name + "(" + string.Join(", ", args.Select(a => Convert.ToString(a, CultureInfo.InvariantCulture))) + ")");
			switch (name)
			{
				case "GET_ASPECT_RATIO":
					return (float)Resolution.Width / Resolution.Height;
				case "GET_MOUSE_WHEEL":
					((Pointer)args[0]).SetValue(Wheel);
					break;
				case "IS_BUTTON_PRESSED":
					return Buttons.Contains(Convert.ToInt32(args[1]));
				case "GET_POSITION_OF_ANALOGUE_STICKS":
					((Pointer)args[1]).SetValue(0);
					((Pointer)args[2]).SetValue(0);
					((Pointer)args[3]).SetValue(RightStick.X);
					((Pointer)args[4]).SetValue(RightStick.Y);
					break;
				case "GET_SOUND_ID":
					return ++soundIds;
				case "GIVE_DELAYED_WEAPON_TO_CHAR":
				case "GIVE_WEAPON_TO_CHAR":
					((Ped)args[0]).Weapons.Give((Weapon)Convert.ToInt32(args[1]), Convert.ToInt32(args[2]), Convert.ToBoolean(args[3]));
					break;
				case "FORCE_CHAR_TO_DROP_WEAPON":
					((Ped)args[0]).Weapons.Drop();
					break;
			}
			return null;
		}

		/// <summary>The file under scripts/ whose bytes these are; an empty array is no file.</summary>
		internal static string FileOf(byte[] data)
		{
			if (textureFiles == null)
			{
				textureFiles = new Dictionary<string, string>();
				foreach (string file in Directory.GetFiles("scripts", "*.png", SearchOption.AllDirectories))
					textureFiles[Convert.ToBase64String(File.ReadAllBytes(file))] = Path.GetFileName(file);
			}
			string name;
			return data.Length == 0 ? "(no file)" : textureFiles.TryGetValue(Convert.ToBase64String(data), out name) ? name : "(unknown)";
		}
	}
}
