using System;
using System.Collections.Generic;
using System.Linq;
using static Damage_Type_Effects;

/// <summary>
/// The kill-time model: how many seconds a weapon with the summed mod effects takes to kill a foe.
/// Mod values are percents, so 165 adds 165 %.
/// </summary>
public class DPS_Calculations
{
    static readonly string[] elements = new string[] { "Heat", "Cold", "Electricity", "Toxin" };

    // Keyed by the two elements in the order of the list above.
    static readonly Dictionary<string, string> combinations = new Dictionary<string, string>
    {
        {"Heat Cold", "Blast"},
        {"Heat Electricity", "Radiation"},
        {"Heat Toxin", "Gas"},
        {"Cold Electricity", "Magnetic"},
        {"Cold Toxin", "Viral"},
        {"Electricity Toxin", "Corrosive"}
    };

    /// <summary>
    /// Runs second by second until the damage reaches health plus shields, and returns that moment
    /// to a fraction of the last second. Once the time reaches top_kill_time it stops and returns
    /// the time, since that combination can't win. high_recoil drops the fire rate from mods: a
    /// person's faster shots with such a pistol go off target.
    /// </summary>
    public static float DPS_Calc(Weapon_Dictionary.WeaponStats weapon, Dictionary<string, float> test_stats, Foe_Temps foe, float top_kill_time, float external_strip, bool high_recoil)
    {
        float damage_bonus = 1 + Stat(test_stats, "Damage");
        // Each type's damage per hit, before critical hits.
        Dictionary<string, float> hit_damage = new Dictionary<string, float>
        {
            {"Impact", weapon.impact * damage_bonus * (1 + Stat(test_stats, "Impact"))},
            {"Puncture", weapon.puncture * damage_bonus * (1 + Stat(test_stats, "Puncture"))},
            {"Slash", weapon.slash * damage_bonus * (1 + Stat(test_stats, "Slash"))}
        };
        // Each element adds its share of the base damage. Elements combine in pairs in the order
        // their mods come; one left over stays as it is.
        float base_damage = (weapon.impact + weapon.puncture + weapon.slash) * damage_bonus;
        string first_element = null;
        foreach (string element in test_stats.Keys.Where(key => elements.Contains(key)))
        {
            if (first_element == null)
            {
                first_element = element;
                continue;
            }
            string pair = Array.IndexOf(elements, first_element) < Array.IndexOf(elements, element) ? first_element + " " + element : element + " " + first_element;
            hit_damage[combinations[pair]] = base_damage * (Stat(test_stats, first_element) + Stat(test_stats, element));
            first_element = null;
        }
        if (first_element != null)
        {
            hit_damage[first_element] = base_damage * Stat(test_stats, first_element);
        }

        // The melee combo multiplies each hit.
        float combo = weapon.weapon_type == "Melee" ? weapon.combo : 1;
        float total = hit_damage.Values.Sum();
        float hit = total * combo;
        float hit_taken = hit_damage.Sum(type => type.Value * Taken(foe, type.Key)) * combo;
        float fire_rate = weapon.fire_rate * (high_recoil ? 1 : 1 + Stat(test_stats, "Fire Rate"));
        float hits_per_second = fire_rate * (1 + Stat(test_stats, "Multishot"));
        float critical_chance = weapon.critical_chance * (1 + Stat(test_stats, "Critical Chance"));
        float critical_multiplier = weapon.critical_multiplier * (1 + Stat(test_stats, "Critical Damage"));
        float status_per_second = hits_per_second * weapon.status_chance * (1 + Stat(test_stats, "Status Chance"));
        float duration = 1 + Stat(test_stats, "Status Duration");
        float armour = foe.armour * (1 - external_strip);
        float health_and_shields = foe.health + foe.shields;
        float dealt = 0;
        // Each type's share of the hit, the same every second.
        float puncture = Share(hit_damage, total, "Puncture");
        float slash = Share(hit_damage, total, "Slash");
        float heat = Share(hit_damage, total, "Heat");
        float electricity = Share(hit_damage, total, "Electricity");
        float toxin = Share(hit_damage, total, "Toxin");
        float gas = Share(hit_damage, total, "Gas");
        float blast = Share(hit_damage, total, "Blast");
        float corrosive = Share(hit_damage, total, "Corrosive");
        float viral = Share(hit_damage, total, "Viral");
        float magnetic = Share(hit_damage, total, "Magnetic");

        for (int second = 1; ; second++)
        {
            if (second - 1 >= top_kill_time)
            {
                return second - 1;
            }
            float critical = 1 + (critical_chance + Puncture_Effect(status_per_second, puncture, second, duration)) * (critical_multiplier - 1);
            // Damage over time comes as multiples of the hit.
            float over_time = Slash_Effect(status_per_second, slash, second, duration) * Taken(foe, "Slash")
                + Elemental_Damage_Effect(status_per_second, heat, second, duration) * Taken(foe, "Heat")
                + Elemental_Damage_Effect(status_per_second, electricity, second, duration) * Taken(foe, "Electricity")
                + Elemental_Damage_Effect(status_per_second, toxin, second, duration) * Taken(foe, "Toxin")
                + Gas_Damage(status_per_second, gas, second, duration) * Taken(foe, "Gas")
                + Blast_Damage(status_per_second, blast) * Taken(foe, "Blast");
            float damage = (hit_taken * hits_per_second + hit * over_time) * critical + Cascadia_Value(status_per_second);

            float armour_left = armour * (1 - Heat_Armour_Effect(status_per_second, heat, second, duration)) * (1 - Corrosive_Effect(status_per_second, corrosive, second, duration));
            // Viral multiplies the damage taken on health, Magnetic on shields. Below one proc kept
            // up the model gives a fraction, which must not lower the damage.
            float to_health = damage * Math.Max(1, Magnetic_Viral_Effect(status_per_second, viral, second, duration)) * (1 - armour_left / (armour_left + 300)) * foe.health_percent;
            float to_shields = damage * Math.Max(1, Magnetic_Viral_Effect(status_per_second, magnetic, second, duration)) * foe.shields_percent;

            if (dealt + to_health + to_shields >= health_and_shields)
            {
                return second - 1 + (health_and_shields - dealt) / (to_health + to_shields);
            }
            dealt += to_health + to_shields;
        }
    }

    static float Stat(Dictionary<string, float> test_stats, string effect)
    {
        return test_stats.TryGetValue(effect, out float value) ? value / 100 : 0;
    }

    static float Share(Dictionary<string, float> hit_damage, float total, string type)
    {
        return total > 0 && hit_damage.TryGetValue(type, out float damage) ? damage / total : 0;
    }

    static float Taken(Foe_Temps foe, string type)
    {
        return foe.damage_taken_modifiers.TryGetValue(type, out float modifier) ? modifier : 1;
    }
}
