/*
 * Parses a comma-separated mod table into a name-keyed dictionary. Each row holds a name, up to
 * three effect and value pairs, and a cost in column 7. Mods hidden through PlayerPrefs are left
 * out.
 */
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public class Mod_Dictionary
{
    public Dictionary<string, ModDetails> mod_list = new Dictionary<string, ModDetails>();

    public Mod_Dictionary(string file_string)
    {
        string[] lines = file_string.Split('\n');

        // Index 0 is the header row. The last element after splitting on newlines is also skipped.
        for (int i = 1; i < lines.Length - 1; i++)
        {
            string[] columns = lines[i].Split(',');
            // A row is skipped if its name is a PlayerPrefs key or is one character or shorter. A
            // repeated name makes Add throw.
            if (!PlayerPrefs.HasKey(columns[0]) && columns[0].Length > 1)
            {
                List<string> effect_list = new List<string>();
                List<float> value_List = new List<float>();
                // Skip collecting if its empty with a weird if statment
                if (!string.IsNullOrEmpty(columns[1]))
                {
                    effect_list.Add(columns[1]);
                    // Values are written with a period, so they parse the same in every culture. A bad
                    // value throws.
                    value_List.Add(float.Parse(columns[2], CultureInfo.InvariantCulture));
                }

                // An empty effect column skips its pair, so Effects and Values stay the same
                // length.
                if (!string.IsNullOrEmpty(columns[3]))
                {
                    effect_list.Add(columns[3]);
                    value_List.Add(float.Parse(columns[4], CultureInfo.InvariantCulture));
                }

                if (!string.IsNullOrEmpty(columns[5]))
                {
                    effect_list.Add(columns[5]);
                    value_List.Add(float.Parse(columns[6], CultureInfo.InvariantCulture));
                }
                mod_list.Add(columns[0], new ModDetails(effect_list, value_List, int.Parse(columns[7])));
            }
        }
    }
    public class ModDetails
       {
           public List<string> Effects;
           public List<float> Values;
           public int ModCost;
   
           public ModDetails(List<string> effects, List<float> values, int modCost)
           {
               Effects = effects;
               Values = values;
               ModCost = modCost;
           }
       }

}
