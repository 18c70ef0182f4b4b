/*
 * Tests data loading: the weapon and mod files read through Load_File, parsing that ignores the
 * current culture, mods skipped by a PlayerPrefs key, and Mod_Summary's sums.
 */
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using Xunit;

// PlayerPrefs is one store for the whole run, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Data_Tests
{
    [Fact]
    public void Loads_the_weapons_and_every_mod_list_as_the_calculator_does()
    {
        Weapon_Dictionary weapons = Load_File.Load_Weapons("weapon_data");
        Assert.Equal("Rifle", weapons.Weapons["Soma Prime"].weapon_type);
        foreach (string file in new[] { "Holder_Of_Rifle_Mods", "Holder_Of_Shotgun_Mods", "Holder_Of_Secondary_Mods", "Holder_Of_Melee_Mods" })
        {
            // The file name is the assertion's message, so a failure names the list.
            Assert.True(Load_File.Load_Mods(file).mod_list.Count >= 8, file);
        }
    }

    [Fact]
    public void Values_written_with_a_period_load_the_same_in_a_culture_with_a_decimal_comma()
    {
        CultureInfo culture = CultureInfo.CurrentCulture;
        // German writes decimals with a comma, yet a period in the data must still parse.
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            Assert.Equal(1.2f, Load_File.Load_Weapons("weapon_data").Weapons["Soma Prime"].impact);
            // The text has one header and one row; the empty piece after the last newline is
            // skipped.
            Assert.Equal(37.5f, new Mod_Dictionary("name\nRiven,Damage,37.5,,,,,5\n").mod_list["Riven"].Values[0]);
        }
        finally
        {
            CultureInfo.CurrentCulture = culture;
        }
    }

    [Fact]
    public void Parsing_skips_a_marked_name_and_leaves_out_an_effect_with_no_name()
    {
        string text = "name,effect_1,value_1,effect_2,value_2,effect_3,value_3,cost\nOwned,,,Damage,90,,,5\nMarked,Damage,90,,,,,5\n";
        // A stored key with a mod's name makes parsing skip that mod; DeleteAll then clears the
        // store that all tests share.
        PlayerPrefs.SetInt("Marked", 1);
        try
        {
            Mod_Dictionary mods = new Mod_Dictionary(text);
            Assert.Equal(new[] { "Owned" }, mods.mod_list.Keys);
            Assert.Equal(new List<string> { "Damage" }, mods.mod_list["Owned"].Effects);
        }
        finally
        {
            PlayerPrefs.DeleteAll();
        }
    }

    [Fact]
    public void Mod_Summary_sums_each_effect_and_counts_a_Kill_effect_as_its_plain_effect()
    {
        Mod_Dictionary mods = Load_File.Load_Mods("Holder_Of_Rifle_Mods");
        Dictionary<string, float> stats = Mod_Summary.Add_To_Mod_Stats(new[] { "Split Chamber", "Galvanized Chamber" }, mods, "Soma Prime");
        // Only one key remains, so every effect of both mods reduces to Multishot once the words
        // are stripped, and 320 is the sum of their three values.
        Assert.Equal(new[] { "Multishot" }, stats.Keys);
        Assert.Equal(90 + 80 + 150, stats["Multishot"]);
    }
}
