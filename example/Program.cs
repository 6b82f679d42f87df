// Example host: plays Unity's part for gamelogic_engine on the stand-in, a frame for each line of input.
using UnityEngine;

foreach (var arg in args) { var pair = arg.Split('='); PlayerPrefs.SetInt(pair[0], int.Parse(pair[1])); }
var engine = new gamelogic_engine();
foreach (var field in typeof(gamelogic_engine).GetFields())
	if (field.FieldType == typeof(Texture)) field.SetValue(engine, new Texture { name = field.Name });
engine.SendMessage("Awake");
engine.SendMessage("Start");
for (string line; (line = Console.ReadLine()) != null;) {
	var tap = line.Split(' ');
	gamelogic_engine.isShare |= line == "share";
	gamelogic_engine.is_show_prompt |= line == "prompt";
	GUI.tapX = GUI.tapY = -1;
	if (tap.Length == 2 && float.TryParse(tap[0], out var x) && float.TryParse(tap[1], out var y)) { GUI.tapX = x; GUI.tapY = y; }
	engine.SendMessage("Update");
	engine.SendMessage("OnGUI");
	Console.WriteLine("volume " + engine.audio.volume);
}
