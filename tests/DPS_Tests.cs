/*
 * Tests the kill-time model through Kill_Time, which loads the weapon data and a named mod list,
 * sums the chosen mods and calls DPS_Calc. Most tests compare two runs that differ in one input,
 * so they hold whatever the data's numbers are. The top_kill_time test and the theory over
 * Damage_Type_Effects check fixed values instead.
 */
using Xunit;

public class DPS_Tests
{
    /// <summary>
    /// top_kill_time defaults to 10000 seconds, so a run ends at the kill unless the kill takes
    /// longer than that.
    /// </summary>
    static float Kill_Time(string weapon, string mod_file, string[] mods, Foe_Temps foe, float external_strip = 0, bool high_recoil = false, float top_kill_time = 10000)
    {
        Weapon_Dictionary weapons = Load_File.Load_Weapons("weapon_data");
        var test_stats = Mod_Summary.Add_To_Mod_Stats(mods, Load_File.Load_Mods(mod_file), weapon);
        return DPS_Calculations.DPS_Calc(weapons.Weapons[weapon], test_stats, foe, top_kill_time, external_strip, high_recoil);
    }

    static readonly string[] soma_mods = new[] { "Serration", "Point Strike", "Vital Sense" };

    [Fact]
    public void External_armour_strip_lowers_the_kill_time_against_an_armoured_foe()
    {
        // 0.35 strips 35 % of the foe's armour, because DPS_Calc multiplies armour by 1 minus this
        // value.
        float stripped = Kill_Time("Soma Prime", "Holder_Of_Rifle_Mods", soma_mods, Foe_Temps.Heavy_Gunner, 0.35f);
        Assert.True(stripped < Kill_Time("Soma Prime", "Holder_Of_Rifle_Mods", soma_mods, Foe_Temps.Heavy_Gunner));
    }

    [Fact]
    public void A_weakness_lowers_the_kill_time()
    {
        string[] heat = new[] { "Serration", "Hellfire" };
        Foe_Temps charger = Foe_Temps.Infested_Charger;
        float weak = Kill_Time("Braton Prime", "Holder_Of_Rifle_Mods", heat, charger);
        // This changes the charger's own modifier table; finally puts Heat back at 1.5 so later
        // uses of the foe still have the weakness.
        charger.damage_taken_modifiers.Remove("Heat");
        try
        {
            Assert.True(weak < Kill_Time("Braton Prime", "Holder_Of_Rifle_Mods", heat, charger));
        }
        finally
        {
            charger.damage_taken_modifiers["Heat"] = 1.5f;
        }
    }

    [Fact]
    public void The_loop_stops_at_top_kill_time_even_for_a_weapon_that_does_no_damage()
    {
        Assert.True(Kill_Time("Soma Prime", "Holder_Of_Rifle_Mods", soma_mods, Foe_Temps.Bonewidow) > 5);
        // With a cap of 5, the check at second 6 finds 5 seconds passed and returns exactly 5.
        Assert.Equal(5, Kill_Time("Soma Prime", "Holder_Of_Rifle_Mods", soma_mods, Foe_Temps.Bonewidow, top_kill_time: 5));
        var no_damage = new Weapon_Dictionary.WeaponStats { weapon_type = "Rifle", fire_rate = 10 };
        // A weapon with no damage never reaches the kill, so only the cap ends the loop: it
        // returns 20 at second 21.
        Assert.Equal(20, DPS_Calculations.DPS_Calc(no_damage, new System.Collections.Generic.Dictionary<string, float>(), Foe_Temps.Corp_Crew, 20, 0, false));
    }

    [Fact]
    public void High_recoil_drops_the_fire_rate_from_mods()
    {
        float plain = Kill_Time("Lex Prime", "Holder_Of_Secondary_Mods", new string[0], Foe_Temps.Corp_Crew, high_recoil: true);
        float fast = Kill_Time("Lex Prime", "Holder_Of_Secondary_Mods", new[] { "Gunslinger" }, Foe_Temps.Corp_Crew, high_recoil: true);
        // These must be exactly equal, since with high_recoil the Fire Rate stat is left out of
        // fire_rate; without the flag the same mod must shorten the kill.
        Assert.Equal(plain, fast);
        Assert.True(Kill_Time("Lex Prime", "Holder_Of_Secondary_Mods", new[] { "Gunslinger" }, Foe_Temps.Corp_Crew) < plain);
    }

    [Fact]
    public void The_order_of_elemental_mods_picks_the_combination()
    {
        // Heat and Cold make Blast; Heat and Electricity make Radiation, which the Aerolyst is weak to.
        float blast = Kill_Time("Soma Prime", "Holder_Of_Rifle_Mods", new[] { "Hellfire", "Cryo Rounds", "Stormbringer" }, Foe_Temps.Sentient);
        // Swapping the last two mods pairs Heat with Electricity instead of Cold, and Cold is left
        // on its own.
        float radiation = Kill_Time("Soma Prime", "Holder_Of_Rifle_Mods", new[] { "Hellfire", "Stormbringer", "Cryo Rounds" }, Foe_Temps.Sentient);
        Assert.True(radiation < blast);
    }

    /// <summary>
    /// Each row gives a model, a status rate and a second, with share and duration fixed at 1; low
    /// and high rates show each model's steps and caps.
    /// </summary>
    [Theory]
    [InlineData("Puncture", 2, 3, 0.25f)]
    [InlineData("Puncture", 0.1f, 3, 0.015f)]
    [InlineData("Slash", 2, 1, 0)]
    [InlineData("Slash", 1, 20, 2.1f)]
    [InlineData("Heat", 1, 1, 0.15f)]
    [InlineData("Heat", 1, 2, 0.4f)]
    [InlineData("Heat", 1, 3, 0.5f)]
    [InlineData("Heat", 0.1f, 1, 0.09f)]
    [InlineData("Gas", 20, 1, 5)]
    [InlineData("Corrosive", 20, 1, 0.8f)]
    [InlineData("Corrosive", 2, 1, 0.32f)]
    [InlineData("Magnetic", 20, 1, 4.25f)]
    [InlineData("Magnetic", 2, 1, 2.5f)]
    public void Damage_Type_Effects_caps_and_steps(string model, float status_per_second, float second, float expected)
    {
        float result = model switch
        {
            "Puncture" => Damage_Type_Effects.Puncture_Effect(status_per_second, 1, second, 1),
            "Slash" => Damage_Type_Effects.Slash_Effect(status_per_second, 1, second, 1),
            "Heat" => Damage_Type_Effects.Heat_Armour_Effect(status_per_second, 1, second, 1),
            "Gas" => Damage_Type_Effects.Gas_Damage(status_per_second, 1, second, 1),
            "Corrosive" => Damage_Type_Effects.Corrosive_Effect(status_per_second, 1, second, 1),
            _ => Damage_Type_Effects.Magnetic_Viral_Effect(status_per_second, 1, second, 1)
        };
        // Compares after rounding both values to four decimal places.
        Assert.Equal(expected, result, 4);
    }
}
