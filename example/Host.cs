// The host's part at a console: it turns typed lines into the player's input and frames, and
// prints the screen, an object and the log. Points are in GUI coordinates (origin top left), as
// the screen listing shows them.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public class Host
{
	public const string Commands = "frames N | click X Y | key NAME [N] | axis NAME VALUE | touch X Y [N] | platform editor|android | screen | show NAME | quit";

	readonly TextWriter output;
	string lastLine;
	int repeats;

	public Host(TextWriter output)
	{
		this.output = output;
		Engine.OnLog = Log;
	}

	/// <summary>Carries out one typed line; false once the game is to end.</summary>
	public bool Execute(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		float Number(int i) => float.Parse(words[i], CultureInfo.InvariantCulture);
		int Count(int i) => words.Length > i ? int.Parse(words[i]) : 1;
		try
		{
			switch (words.FirstOrDefault())
			{
				case null: break;
				case "frames": Engine.Step(Count(1)); break;
				case "click": Engine.Click(Number(1), Number(2)); break;
				case "key": Engine.HoldKey(Enum.Parse<KeyCode>(words[1], true), Count(2)); break;
				case "axis": Engine.SetAxis(words[1], Number(2)); break;
				case "touch": Engine.Touch(Number(1), Number(2), Count(3)); break;
				case "platform": Application.platform = words[1] == "android" ? RuntimePlatform.Android : RuntimePlatform.WindowsEditor; break;
				case "screen": foreach (var draw in Engine.Draws) output.WriteLine(draw); break;
				case "show": Show(string.Join(" ", words.Skip(1))); break;
				case "quit": return false;
				default: output.WriteLine("commands: " + Commands); break;
			}
		}
		catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException)
		{
			output.WriteLine("commands: " + Commands);
		}
		Flush();
		return !Engine.QuitRequested;
	}

	/// <summary>Writes a log line; a line that repeats the last one is counted instead.</summary>
	void Log(string line)
	{
		if (line == lastLine)
		{
			repeats++;
			return;
		}
		Flush();
		output.WriteLine(line);
		lastLine = line;
	}

	public void Flush()
	{
		if (repeats > 0) output.WriteLine($"  (repeated {repeats} more times)");
		repeats = 0;
		lastLine = null;
	}

	void Show(string name)
	{
		var found = Engine.Objects.FirstOrDefault(o => o.name == name);
		if (found == null)
		{
			output.WriteLine($"no object named \"{name}\"");
			return;
		}
		var t = found.transform;
		var point = ScreenPoint(t.position);
		output.WriteLine($"{name}: position {t.position}, rotation {t.eulerAngles}, {(found.activeInHierarchy ? "active" : "inactive")}, " +
			(point is Vector2 p ? $"screen point {p}" : "not in view"));
	}

	/// <summary>Where a world point shows under the active camera, in GUI coordinates; null when behind it.</summary>
	public static Vector2? ScreenPoint(Vector3 world)
	{
		var camera = (Camera)UnityEngine.Object.FindObjectsOfType(typeof(Camera)).FirstOrDefault();
		if (camera == null) return null;
		Vector3 v = Quaternion.Inverse(camera.transform.rotation) * (world - camera.transform.position);
		if (v.z <= 0) return null;
		float focalLength = Screen.height / 2f / (float)Math.Tan(Camera.fieldOfView / 2 * Mathf.Deg2Rad);
		return new Vector2(Screen.width / 2f + v.x / v.z * focalLength, Screen.height / 2f - v.y / v.z * focalLength);
	}
}
