/*
 * Drives the calculator as the example program does: it builds a fresh Example for each test,
 * presses lines, and reads back the result texts and the listed mods. Each rule of the mod choice
 * is checked by contrasting inputs where the rule matters. The no_mod test undoes its exclusion
 * with Renew, because the exclusion outlasts a Set_Mod_List. One test starts the built program as
 * a process to see how quitt ends it.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

// Through the example's screen, as a person presses the buttons.
public class Screen_Tests
{
    /// <summary>
    /// Lines are split on newlines and pressed in order, as the program reads its input.
    /// </summary>
    static Example Session(string lines)
    {
        Example example = new Example();
        foreach (string line in lines.Split('\n'))
        {
            example.Press(line);
        }
        return example;
    }

    static List<string> Listed(Example example)
    {
        // Each entry's Dont_Have.mod_name points at that entry's own cloned label, so the texts
        // differ from entry to entry.
        return example.Entries().Select(entry => entry.gameObject.GetComponent<Dont_Have>().mod_name.text).ToList();
    }

    [Fact]
    public void Start_fills_the_foe_list_in_the_order_of_Foe_Temps()
    {
        Example example = new Example();
        Assert.Equal(Foe_Temps.foes.Select(foe => foe.name + " - Level 400"), example.calc.foe_selection.options.Select(option => option.text));
    }

    [Fact]
    public void Set_Mod_List_shows_the_named_weapon_its_mods_and_the_kill_time()
    {
        Example example = Session("weapon_selections[1] Braton Prime\nmod_slots 8\nSet_Mod_List");
        Assert.Equal("Best Weapon: Braton Prime", example.calc.Top_Values[0].text);
        Assert.Equal(8, Listed(example).Count);
        // Top_Values[1] lists the same mods in entry order, each followed by a newline.
        Assert.Equal(string.Join("", Listed(example).Select(mod => mod + "\n")), example.calc.Top_Values[1].text);
        // The second word of the third result text is the kill time.
        float kill_time = float.Parse(example.calc.Top_Values[2].text.Split(' ')[1]);
        Assert.InRange(kill_time, 0.001f, 9999);
    }

    [Fact]
    public void No_mod_leaves_the_mod_out_until_Renew_brings_it_back()
    {
        Example example = Session("weapon_selections[0] Soma Prime\nmod_slots 8\nSet_Mod_List");
        string first = Listed(example)[0];
        try
        {
            // Removes the top entry at once, and the mod stays out of the next Set_Mod_List too.
            example.Press("no_mod 1");
            Assert.Equal(7, Listed(example).Count);
            Assert.DoesNotContain(first, Listed(example));
            example.Press("Set_Mod_List");
            Assert.DoesNotContain(first, Listed(example));
            example.Press("Renew");
            example.Press("Set_Mod_List");
            Assert.Contains(first, Listed(example));
        }
        finally
        {
            // Renew runs again so that a failed assertion doesn't leave the mod excluded for other
            // tests.
            example.Press("Renew");
        }
    }

    [Fact]
    public void Quit_ends_the_program_with_exit_code_0()
    {
        // Needs Example.dll beside the test build, and starts it with dotnet.
        ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(System.AppContext.BaseDirectory, "Example.dll"))
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true
        };
        using Process example = Process.Start(start);
        // quitt comes before Set_Mod_List, so the foe list printed at the start must appear but no
        // result line.
        example.StandardInput.Write("weapon_selections[0] Soma Prime\nmod_slots 8\nquitt\nSet_Mod_List\n");
        example.StandardInput.Close();
        string output = example.StandardOutput.ReadToEnd();
        example.WaitForExit();
        Assert.Equal(0, example.ExitCode);
        Assert.Contains("Murmur Bone Widow", output);
        Assert.DoesNotContain("Best Weapon", output);
    }

    // The rules of Calculate_Simulation, each with inputs under which the mod it forbids is worth taking.
    [Fact]
    public void With_the_toggle_off_no_conditional_mod_is_chosen()
    {
        string sim = "weapon_selections[0] Soma Prime\nmod_slots 8\nSet_Mod_List";
        Assert.Contains("Galvanized Chamber", Listed(Session("conditional_mods on\n" + sim)));
        Assert.DoesNotContain("Galvanized Chamber", Listed(Session(sim)));
        Assert.DoesNotContain("Argon Scope", Listed(Session(sim)));
    }

    [Fact]
    public void A_Primed_mod_never_stands_beside_its_base()
    {
        // Option 1 selects Shotgun.
        List<string> listed = Listed(Session("weapon_type_input 1\nweapon_selections[0] Hek\nmod_slots 8\nSet_Mod_List"));
        Assert.Contains("Primed Point Blank", listed);
        Assert.DoesNotContain("Point Blank", listed);
    }

    [Fact]
    public void Only_one_mod_of_a_fragment_is_chosen()
    {
        List<string> listed = Listed(Session("conditional_mods on\nweapon_type_input 1\nweapon_selections[0] Hek\nmod_slots 8\nSet_Mod_List"));
        // Exactly one listed mod may contain "Hell".
        Assert.Single(listed, mod => mod.Contains("Hell"));
    }

    [Fact]
    public void A_riven_of_another_weapon_is_not_chosen()
    {
        Assert.Contains("Soma Riven", Listed(Session("weapon_selections[0] Soma Prime\nmod_slots 8\nSet_Mod_List")));
        Assert.DoesNotContain("Soma Riven", Listed(Session("weapon_selections[0] Braton Prime\nmod_slots 8\nSet_Mod_List")));
    }

    [Fact]
    public void The_costs_stay_within_mod_capacity_input()
    {
        Example example = Session("weapon_selections[0] Soma Prime\nmod_slots 8\nmod_capacity_input 45\nSet_Mod_List");
        Mod_Dictionary mods = Load_File.Load_Mods("Holder_Of_Rifle_Mods");
        Assert.Equal(8, Listed(example).Count);
        // All eight slots are still filled while the summed ModCost stays within 45.
        Assert.True(Listed(example).Sum(mod => mods.mod_list[mod].ModCost) <= 45);
    }
}
