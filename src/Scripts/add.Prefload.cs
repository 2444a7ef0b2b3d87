/*
 * Loads a world through a generator state machine. On the first MoveNext, pintro 1 reads the saved
 * PlayerPrefs lines and loads them at once; otherwise MoveNext starts a download and yields it in
 * state 2, and the next MoveNext parses the reply. world instantiates the template object that
 * template names for each type, naming the copies clone1, clone2 and so on. It appends every cell
 * and type to playerInventory and types, then resets the counters, moves CC and switches the
 * canvas on.
 */
using System;
using Boo.Lang;
using UnityEngine;

public partial class add : MonoBehaviour {
	internal sealed partial class PrefloadGenerator
	{
		// prefload: loads a world into the game, the one savelocal saved (pintro 1) or the file platon
		// of the world server; four lines types, x, y, z, each number preceded by a comma.
		// A world that fails to download, or has fewer lines, loads as an empty world.
		[Serializable]
		internal sealed class Enumerator : GenericGeneratorEnumerator<WWW>
		{
			internal add self;

			internal WWW www;

			public Enumerator(add self_)
			{
				self = self_;
			}

			public override bool MoveNext()
			{
				switch (_state)
				{
					case 2:
						string[] lines = www.text.Split('\n');
						if (www.error != null || lines.Length < 4)
						{
							Debug.Log(www.error);
							// Each empty line splits into one element, so the loop in world, which
							// starts at index 1, creates nothing.
							lines = new string[] { "", "", "", "" };
						}
						world(lines[0], lines[1], lines[2], lines[3]);
						break;
					// State 1 means finished, so later MoveNext calls return false without loading
					// again.
					case 1:
						break;
					default:
						if (self.pintro != 1)
						{
							www = new WWW("http://worlds-mirror.example/minecraft/" + self.platon);
							// Yield stores state 2 and the WWW as Current and returns true, so
							// parsing waits for the next MoveNext.
							return Yield(2, www);
						}
						world(PlayerPrefs.GetString("types"), PlayerPrefs.GetString("coordX"), PlayerPrefs.GetString("coordY"), PlayerPrefs.GetString("coordZ"));
						break;
				}
				_state = 1;
				return false;
			}

			internal void world(string typesLine, string xLine, string yLine, string zLine)
			{
				string[] t = typesLine.Split(',');
				string[] x = xLine.Split(',');
				string[] y = yLine.Split(',');
				string[] z = zLine.Split(',');
				// Index 0 is the empty text before the first comma: ",1,5" gives "", "1" and "5",
				// which is two blocks. The x, y and z lines need at least as many entries as
				// types, or the indexing throws.
				for (int n = 1; n < t.Length; n++)
				{
					int type = int.Parse(t[n]);
					Vector3 cell = new Vector3(float.Parse(x[n]), float.Parse(y[n]), float.Parse(z[n]));
					// Type 9999 creates no object, but its cell and type are still recorded below.
					if (type != 9999)
					{
						GameObject block = UnityEngine.Object.Instantiate(GameObject.Find(template(type)));
						// gcnt numbers this load's copies clone1, clone2 and so on, and is reset
						// to 0 once the load ends.
						self.gcnt++;
						block.name = "clone" + self.gcnt;
						// Types 76, 760, 137 and 761 get the tag dor. Commands.Target finds both
						// dor and clone blocks by cell.
						block.tag = type == 76 || type == 760 || type == 137 || type == 761 ? "dor" : "clone";
						block.transform.position = cell;
					}
					playerInventory.Add(cell);
					types.Add(type);
				}
				self.gcnt = 0;
				// playerInventory is appended to, not cleared here, so schet counts every recorded
				// cell plus one.
				self.schet = playerInventory.Count + 1;
				self.CC.transform.position = new Vector3(0f, 50f, 0f);
				self.cnvs.SetActive(true);
				self.loadttl.SetActive(false);
				// Resetting pintro makes a later prefload download the world rather than read the
				// saved one.
				self.pintro = 0;
			}

			// The block template of a type, as cuOne records them.
			internal static string template(int type)
			{
				string[] furniture = new string[] { "krovatko", "divanna", "shkafe", "kreslo", "stulka" };
				// The tens digit minus 9 picks the name, and a last digit of 1–3 is appended. For
				// example, 112 gives "shkafe2" and 130 gives "stulka", while 94 falls through to
				// the switch.
				if (type >= 90 && type <= 133 && type % 10 < 4)
					return furniture[type / 10 - 9] + (type % 10 == 0 ? "" : (type % 10).ToString());
				switch (type)
				{
					case 1: return "Cube";
					case 2: return "Cube1";
					case 3: return "Cube2";
					case 4: return "Sphere";
					case 5: return "kva";
					case 6: return "Cube3";
					case 7: return "Cube4";
					case 8: return "Cube5";
					case 9: return "Cube6";
					case 10: return "Cube7";
					case 12: return "Cube8";
					case 13: return "Cube9";
					case 14: return "Cube10";
					case 15: return "travaza";
					case 16: return "grz";
					case 32: return "mihail";
					case 33: return "cbe-34";
					case 34: return "cbe-34a";
					case 760: return "cbe-76 (1)";
					case 82: return "st_back";
					case 83: return "st_front";
					case 84: return "st_left";
					case 85: return "st_right";
					case 87: return "elevator";
					case 125: return "window2";
					case 126: return "window1";
					case 135: return "gel";
					case 136: return "poda";
					case 137: return "cbez-2";
					case 761: return "cbez";
					case 138: return "tble";
					case 142: return "st_back-";
					case 143: return "st_front-";
					case 144: return "st_left-";
					case 145: return "st_right-";
					case 148: return "flow1z";
					case 149: return "flow1z1";
					case 150: return "flow1z2";
					case 151: return "flow1z3";
					case 152: return "tumba";
					case 153: return "tumba1";
					case 154: return "cbe-71";
					case 155: return "cbe-75";
					case 156: return "cbe-57";
					case 157: return "trafka";
					case 158: return "moshinka";
					case 159: return "hhelpec";
					case 160: return "pplay";
					case 161: return "grib";
					case 500: return "Cube5";
					case 501: return "cbe-57";
					case 502: return "cbe-57";
					case 503: return "cbe-54";
				}
				// The remaining types 17–81 map by number, so 45 gives "cbe-45". Any other type,
				// such as 11, gives null.
				return type >= 17 && type <= 81 ? "cbe-" + type : null;
			}
		}
	}
}
