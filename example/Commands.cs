// The example's commands: a player's taps, touches and contacts, typed one a line. After every
// command but show and prefs one frame runs. A name with spaces is written in double quotes.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

public static class Commands
{
	/// <summary>
	/// Acts on one command line. The commands show and prefs, and an unknown command, return at
	/// once; every other command breaks out of the switch, so the single Engine.Frame at the end
	/// runs exactly one more frame.
	/// </summary>
	public static void Run(string line)
	{
		// Text after # is dropped. A token is then either a quoted run or a run of non-spaces,
		// with its quotes trimmed. For example, tap "Level Menu" Click # note gives tap, Level
		// Menu, Click.
		var w = Regex.Matches(line.Split('#')[0], "\"[^\"]*\"|\\S+").Select(m => m.Value.Trim('"')).ToArray();
		if (w.Length == 0) return;
		switch (w[0])
		{
			case "show":
				if (w.Length == 1) foreach (var root in Engine.Roots) Tree(root, 0);
				else if (Find(w[1]) is GameObject o) Show(o);
				return;
			case "prefs":
				foreach (var p in Engine.Prefs.OrderBy(p => p.Key)) Console.WriteLine(p.Key + " " + p.Value);
				return;
			case "wait":
				// The frame count is the seconds times 30, rounded. The loop runs one frame fewer
				// and the frame after the switch makes up the last one, so wait 0.5 runs 14 here
				// plus 1, and wait 0 still runs one.
				for (int i = (int)Math.Round(Number(w[1]) * 30); i > 1; i--) Engine.Frame();
				break;
			case "tap":
				Tap(w[1], w[2], w.Length > 3 ? w[3] : null);
				break;
			case "slide":
				if (Find(w[1]) is GameObject slider) slider.GetComponent<Slider>().value = Number(w[2]);
				break;
			case "enter":
			case "stay":
				// Both names are looked up before the test, so a missing name on either side is
				// reported. No contact happens unless both are found.
				GameObject a = Find(w[1]), b = Find(w[2]);
				if (a && b) Engine.Contact(a, b, w[0] == "stay");
				break;
			case "press":
				if (Find(w[1]) is GameObject pressed) Engine.Press(Camera.Project(pressed.transform.position));
				break;
			case "move":
				Engine.Move(new Vector3(Number(w[1]), Number(w[2]), 0));
				break;
			case "release":
				Engine.Release();
				break;
			case "key":
				Engine.Key(Enum.Parse<KeyCode>(w[1]));
				break;
			default:
				Console.WriteLine("unknown command " + w[0]);
				return;
		}
		Engine.Frame();
	}

	/// <summary>
	/// Invariant culture, so 0.5 parses the same under any locale.
	/// </summary>
	static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);

	/// <summary>
	/// GameObject.Find matches only objects active in the hierarchy, so an inactive dialog counts
	/// as missing here and null comes back after the message.
	/// </summary>
	static GameObject Find(string name)
	{
		var o = GameObject.Find(name);
		if (!o) Console.WriteLine("no active object " + name);
		return o;
	}

	/// <summary>A UI button's click: a public method of a script on the object; an argument is the
	/// named object's component of the parameter's type.</summary>
	static void Tap(string name, string method, string argument)
	{
		var o = Find(name);
		if (!o) return;
		foreach (var script in o.GetComponents<MonoBehaviour>())
		{
			// The first script on the object that has a public method of this name takes the tap;
			// later scripts are not tried.
			var m = script.GetType().GetMethod(method);
			if (m == null) continue;
			// Each parameter gets the first component of the argument object that fits its type.
			// The argument object is looked up again for each parameter, and with no argument
			// given each parameter gets null.
			var args = m.GetParameters().Select(p => (object)Find(argument)?.GetComponents<Component>().FirstOrDefault(p.ParameterType.IsInstanceOfType)).ToArray();
			Engine.Invoke(script, m, args);
			return;
		}
		Console.WriteLine("no method " + method + " on " + name);
	}

	static void Tree(GameObject o, int depth)
	{
		// An inactive object is skipped together with all its children.
		if (!o.activeSelf) return;
		string line = new string(' ', 2 * depth) + o.name;
		if (o.tag != "Untagged") line += " [" + o.tag + "]";
		if (o.GetComponent<Text>() is Text t) line += " text \"" + t.text + "\"";
		if (o.GetComponent<Slider>() is Slider s) line += " value " + s.value;
		if (o.GetComponent<Image>() is Image i) line += " sprite " + (i.sprite?.name ?? "none");
		Console.WriteLine(line);
		for (int c = 0; c < o.transform.childCount; c++) Tree(o.transform.GetChild(c).gameObject, depth + 1);
	}

	static void Show(GameObject o)
	{
		Console.WriteLine(o.name + " active " + o.activeSelf + " tag " + o.tag + " parent " + (o.transform.parent?.name ?? "none"));
		Console.WriteLine("  position " + o.transform.position + " rotation " + o.transform.rotation);
		foreach (var c in o.GetComponents<Component>().Where(c => !(c is Transform)))
		{
			var type = c.GetType();
			// Public fields come first, then public non-indexed properties, leaving out those
			// declared on Component and UnityEngine.Object themselves, such as gameObject and
			// transform.
			var values = type.GetFields(BindingFlags.Public | BindingFlags.Instance).Select(f => f.Name + " " + Value(f.GetValue(c)))
				.Concat(type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
					.Where(p => p.DeclaringType != typeof(Component) && p.DeclaringType != typeof(UnityEngine.Object) && p.GetIndexParameters().Length == 0).Select(p => p.Name + " " + Value(p.GetValue(c))));
			Console.WriteLine("  " + type.Name + ": " + string.Join(", ", values));
		}
	}

	/// <summary>
	/// String is matched before IEnumerable so text prints whole rather than as a list of
	/// characters. A Unity object prints by name, and one that tests false prints null.
	/// </summary>
	static string Value(object v) => v switch
	{
		null => "null",
		UnityEngine.Object o => o ? o.name : "null",
		string s => s,
		IEnumerable list => "[" + string.Join(", ", list.Cast<object>().Select(Value)) + "]",
		_ => Convert.ToString(v, CultureInfo.InvariantCulture),
	};
}
