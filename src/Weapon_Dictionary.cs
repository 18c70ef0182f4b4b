using System.Collections.Generic;
using System.Globalization;

public class Weapon_Dictionary
{
    public Dictionary<string, WeaponStats> Weapons = new Dictionary<string, WeaponStats>();

    /// <summary>
    /// Parses CSV text as Mod_Dictionary does: the header line and the piece after the final
    /// newline are skipped. Columns are the name, the type, impact, puncture and slash damage,
    /// critical chance, critical multiplier, status chance and fire rate.
    /// </summary>
    public Weapon_Dictionary(string file_string)
    {
        string[] lines = file_string.Split('\n');

        for (int i = 1; i < lines.Length - 1; i++)
        {
            string[] columns = lines[i].Split(',');
            Weapons.Add(columns[0], new WeaponStats
            {
                weapon_type = columns[1],
                impact = float.Parse(columns[2], CultureInfo.InvariantCulture),
                puncture = float.Parse(columns[3], CultureInfo.InvariantCulture),
                slash = float.Parse(columns[4], CultureInfo.InvariantCulture),
                critical_chance = float.Parse(columns[5], CultureInfo.InvariantCulture),
                critical_multiplier = float.Parse(columns[6], CultureInfo.InvariantCulture),
                status_chance = float.Parse(columns[7], CultureInfo.InvariantCulture),
                fire_rate = float.Parse(columns[8], CultureInfo.InvariantCulture)
            });
        }
    }

    public class WeaponStats
    {
        public string weapon_type;
        /// <summary>
        /// The melee combo multiplier: 4 means 400 %. Only melee weapons use it.
        /// </summary>
        public int combo;
        public float impact;
        public float puncture;
        public float slash;
        public float critical_chance;
        public float critical_multiplier;
        public float status_chance;
        public float fire_rate;
    }
}
