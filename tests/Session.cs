// Test helper: for each test a game folder of its own (the script's files and the stand-in's
// game data, the ini's settings changed as asked), the script started in it on the stand-in host,
// and the input and look-ups the tests use.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using GTA;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GTA_5_HUD.Tests
{
	public sealed class Session
	{
		/// <summary>The wheel's turn for each category, as the script draws it.</summary>
		private static readonly float[] angles = { 0f, 0.78777f, 1.569555f, 2.351999f, -3.15f, -2.362999f, -1.574555f, -0.78577f };
		private readonly GameEpisode episode;

		public Session(GameEpisode episode, params string[] settings)
		{
			this.episode = episode;
			string output = AppDomain.CurrentDomain.BaseDirectory;
			string folder = Path.Combine(Path.GetTempPath(), "gta5hud-" + Guid.NewGuid().ToString("N"));
			foreach (string file in new[] { "scripts", "common", "TBoGT", "TLAD" }.SelectMany(d => Directory.GetFiles(Path.Combine(output, d), "*", SearchOption.AllDirectories)))
			{
				string copy = folder + file.Substring(output.TrimEnd('/', '\\').Length);
				Directory.CreateDirectory(Path.GetDirectoryName(copy));
				File.Copy(file, copy);
			}
			Environment.CurrentDirectory = folder;
			string ini = File.ReadAllText("scripts/GTA_5_HUD.ini");
			foreach (string setting in settings)
				ini = Regex.Replace(ini, "^" + setting.Split('=')[0] + "=.*$", setting, RegexOptions.Multiline);
			File.WriteAllText("scripts/GTA_5_HUD.ini", ini);
		}

		public Session(params string[] settings) : this(GameEpisode.GTAIV, settings) { }

		public static Session Start(params string[] settings) { return new Session(settings).Start(); }

		/// <summary>The host's start: a new game, then the script created in it.</summary>
		public Session Start()
		{
			Host.Reset(episode, new Size(1920, 1080));
			new ZalvoRia.GTA_5_HUD();
			return this;
		}

		public Ped Ped { get { return Host.Player.Character; } }
		public GTA.Weapon InHand { get { return Ped.Weapons.CurrentType; } }

		public void Give(GTA.Weapon weapon, int ammo, bool inHand = false) { Ped.Weapons.Give(weapon, ammo, inHand); }

		public void Key(Keys key, bool down) { Host.Key(key, down); Host.Frame(); }
		public void Press(Keys key) { Key(key, true); Key(key, false); }
		public void Button(int button, bool down) { if (down) Host.Buttons.Add(button); else Host.Buttons.Remove(button); Host.Frame(); }
		public void Stick(int x, int y) { Host.RightStick = new Point(x, y); Host.Frame(); }
		public void Move(int x, int y) { Host.MouseMovement = new Point(x, y); Host.Frame(); }
		public void Run(int ms) { Host.Run(ms); }

		/// <summary>A wheel turn in its frame, then 50 ms.</summary>
		public void Wheel(int steps) { Host.Wheel = steps; Host.Frame(); Host.Run(50); }

		public bool WheelDrawn { get { return Host.Drawing.Any(d => d.Name == "Circle.png"); } }

		/// <summary>The highlighted category: the wheel's first segment, drawn before the eight slots.</summary>
		public int Highlighted { get { return Array.IndexOf(angles, Host.Drawing.First(d => d.Name == "Circle.png").Rotation); } }

		public Drawn Sprite(string file) { return Host.Drawing.FirstOrDefault(d => d.Kind == "sprite" && d.Name == file); }
		public bool Text(string text) { return Host.Drawing.Any(d => d.Kind == "text" && d.Name.StartsWith("\"" + text + "\"")); }

		/// <summary>The white stat bars' lengths: damage, fire rate, accuracy, range.</summary>
		public float[] Bars { get { return Host.Drawing.Where(d => d.Kind == "rectangle" && d.Color == Color.White).Select(d => d.Width).ToArray(); } }

		/// <summary>A game data file of one weapon, in weaponinfo.xml's form.</summary>
		public Session WeaponInfo(string path, string type, float damage, float timeBetweenShots, float accuracy, float range)
		{
			File.WriteAllText(path, string.Format(System.Globalization.CultureInfo.InvariantCulture,
				"<weaponinfo><weapon type=\"{0}\"><data weaponrange=\"{4}\" timebetweenshots=\"{2}\"><damage base=\"{1}\"/><aiming accuracy=\"{3}\"/></data></weapon></weaponinfo>",
				type, damage, timeBetweenShots, accuracy, range));
			return this;
		}
	}
}
