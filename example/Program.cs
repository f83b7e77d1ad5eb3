// The host program: does the engine's part on the stand-in. It loads a scene and plays it frame by
// frame from typed commands: load NAME, tap X Y [N], drag X1 Y1 X2 Y2, wait S, show NAME.
using System;
using UnityEngine;

public static class Host
{
	static float x, y;

	static Host()
	{
		Scenes.Register();
	}

	public static void Start(string scene)
	{
		Engine.Load(scene);
	}

	static void Frames(int count, bool pressed)
	{
		for (int i = 0; i < count; i++) Engine.Frame(x, y, pressed);
	}

	/// <summary>Moves the pointer to (x, y), origin bottom left, then presses and releases it.</summary>
	public static void Tap(float atX, float atY, int times = 1)
	{
		for (int i = 0; i < times; i++)
		{
			x = atX;
			y = atY;
			Frames(1, false);
			Frames(2, true);
			Frames(1, false);
		}
	}

	public static void Drag(float fromX, float fromY, float toX, float toY)
	{
		x = fromX;
		y = fromY;
		Frames(1, false);
		Frames(1, true);
		for (int i = 1; i <= 10; i++)
		{
			x = fromX + (toX - fromX) * i / 10;
			y = fromY + (toY - fromY) * i / 10;
			Frames(1, true);
		}
		Frames(1, false);
	}

	public static void Wait(float seconds)
	{
		Frames((int)Math.Round(seconds / Time.deltaTime), false);
	}

	public static string Show(string name)
	{
		GameObject g = Engine.Named(name);
		if (g == null) return name + " is not in the scene";
		Transform t = g.transform;
		string text = g.name + " active " + g.activeInHierarchy + " position " + t.position + " angles " + t.localEulerAngles + " scale " + t.localScale;
		if (g.guiText) text += " text \"" + g.guiText.text + "\"";
		if (g.guiTexture) text += " rect " + g.guiTexture.GetScreenRect();
		return text;
	}
}

public static class Program
{
	public static void Main(string[] args)
	{
		Engine.Loaded += name => Console.WriteLine("scene " + name);
		Host.Start(args.Length > 0 ? args[0] : "tankselection");
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] w = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			try
			{
				if (w.Length == 0) continue;
				else if (w[0] == "load" && w.Length == 2) Engine.Load(w[1]);
				else if (w[0] == "tap" && w.Length >= 3) Host.Tap(float.Parse(w[1]), float.Parse(w[2]), w.Length > 3 ? int.Parse(w[3]) : 1);
				else if (w[0] == "drag" && w.Length == 5) Host.Drag(float.Parse(w[1]), float.Parse(w[2]), float.Parse(w[3]), float.Parse(w[4]));
				else if (w[0] == "wait" && w.Length == 2) Host.Wait(float.Parse(w[1]));
				else if (w[0] == "show" && w.Length >= 2) Console.WriteLine(Host.Show(line.Substring(line.IndexOf(w[1]))));
				else Console.WriteLine("unknown command: " + line);
			}
			catch (FormatException)
			{
				Console.WriteLine("not a number in: " + line);
			}
		}
	}
}
