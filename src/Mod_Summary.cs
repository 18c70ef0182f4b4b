using System.Collections.Generic;

public class Mod_Summary
{
    /// <summary>
    /// Sums each effect's values over the chosen mods, keyed by effect in the order the effects
    /// first come, so that DPS_Calc combines elements in mod order. A "Conditional" or "Kill"
    /// effect counts as the effect its name gives without that word, its condition taken as kept
    /// up; the calculator only passes such mods with the conditional toggle on.
    /// </summary>
    public static Dictionary<string, float> Add_To_Mod_Stats(string[] mod_names, Mod_Dictionary mod_dictionary, string weapon_name)
    {
        Dictionary<string, float> stats = new Dictionary<string, float>();
        foreach (string mod_name in mod_names)
        {
            Mod_Dictionary.ModDetails details = mod_dictionary.mod_list[mod_name];
            for (int i = 0; i < details.Effects.Count; i++)
            {
                string effect = details.Effects[i].Replace("Conditional", "").Replace("Kill", "").Trim();
                stats[effect] = (stats.TryGetValue(effect, out float sum) ? sum : 0) + details.Values[i];
            }
        }
        return stats;
    }
}
