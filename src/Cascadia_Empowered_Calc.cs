/*
 * Finds the mod set that lets a chosen weapon kill a chosen foe fastest, by trying every allowed
 * combination. Set_Mod_List is the entry point: it reads the input fields, loads the mod table for
 * the selected weapon class into keyList, resets the best time and calls Perfect_Sim. Perfect_Sim
 * picks the weapons to test and walks every ascending set of keyList indices of the requested
 * size, passing each set to Calculate_Simulation. That method drops sets that break capacity or
 * mod-exclusion rules, scores the rest with DPS_Calc and keeps the lowest kill time in shared
 * fields, which also drive the result text. Start must run first, since it loads the weapon table
 * and the high-recoil list.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;  // Import the Stopwatch class
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using static Damage_Type_Effects;
using static Mod_Summary;
public class Cascadia_Empowered_Calc : MonoBehaviour
{
    public Slider loading_bar;
    Weapon_Dictionary the_weapon_list;
    private Mod_Dictionary the_mod_list;
    /// <summary>
    /// Mod names in the order used for combination indices; rebuilt on every Set_Mod_List call.
    /// </summary>
    List<string> keyList;
    /// <summary>
    /// Weapon types allowed in the current run; the weapon's weapon_type must match one of them
    /// exactly.
    /// </summary>
    List<string> weapon_types_to_compare;
    public TMP_InputField[] weapon_selections;
    public TMP_Dropdown weapon_type_input;
    public TMP_Dropdown foe_selection;
    public TMP_InputField mod_capacity_input;
    public TMP_InputField mod_slots;
    public TMP_InputField combo_input;
    public TMP_InputField external_armour_strip;
    public Toggle conditional_mods;
    public Toggle sim_all_bool;
    public TMP_Text[] Top_Values;
    /// <summary>
    /// Indices into keyList of the best set found so far.
    /// </summary>
    int[] top_mod_list;
    float external_strip = 0;
    public GameObject mod_display;
    public GameObject Text_Header;
    Stopwatch stopwatch = new Stopwatch();  // Create a stopwatch object
    List<string> high_recoil_pistols;
    Foe_Temps foe = Foe_Temps.Bonewidow;
    public int mod_capacity = 90;
    /// <summary>
    /// Best kill time so far. It is reset to 10000 before each run and is also passed to DPS_Calc
    /// along with each set.
    /// </summary>
    float top_kill_time = 10000;
    // Start is called before the first frame update
    void Start()
    {
        the_weapon_list = Load_File.Load_Weapons("weapon_data");

        // Set the Foe Options
        foe_selection.ClearOptions();
        // Options are added in the order of Foe_Temps.foes, so a dropdown index selects the foe at
        // that position in Set_Mod_List.
        List<string> options = new List<string>();

        foreach (Foe_Temps fo in Foe_Temps.foes)
        {
            options.Add(fo.name + " - Level 400");
        }
        foe_selection.AddOptions(options);
        high_recoil_pistols = new List<string>
        {
            {"Cestra"},
            {"Dual Cestra"},
            {"Secura Dual Cestra"},
            {"Kraken"},
            {"Kuva Kraken"},
            {"Lex"},
            {"Lex Prime"},
            {"Aklex"},
            {"Marelok"},
            {"Vaykor Marelok"},
            {"Pandero"},
            {"Pandero Prime"},
            {"Pyrana"},
            {"Pyrana Prime"},
            {"Quatz"},
            {"Seer"},
            {"Sicarus"},
            {"Sicarus Prime"},
            {"Zakti"}
        };
    }

    /// <summary>
    /// Builds the result panel: it clears every row under Text_Header, then adds one row per mod,
    /// placed 100 units below the previous one and starting at y = 930. It also returns the names
    /// joined by newlines.
    /// </summary>
    string Return_String_For_Debug(int[] index)
    {
        float height = 930;
        // Remove all of the objects
        foreach (Transform child in Text_Header.transform)
        {
            Destroy(child.gameObject);
        }
        string return_string = "";
        foreach (int mod_index in index)
        {
            return_string += keyList[mod_index] + "\n";

            GameObject temp = Instantiate(mod_display, Text_Header.transform);
            temp.transform.SetParent(Text_Header.transform);
            temp.transform.Find("Text (TMP)").gameObject.GetComponent<TMP_Text>().text = keyList[mod_index];
            Vector3 temp_postition = temp.transform.position;
            temp_postition.y = height;
            temp.transform.position = temp_postition;

            height -= 100;
        }
        return return_string;
    }

    /// <summary>
    /// Runs on the calling thread and finishes only after every combination for every matching
    /// weapon has been scored. Nesting starts at six levels, so the sets it builds hold six, seven
    /// or eight mods.
    /// </summary>
    public void Perfect_Sim(int size)
    {
        bool high_recoil = false;
        foreach (KeyValuePair<string, Weapon_Dictionary.WeaponStats> entry in the_weapon_list.Weapons)
        {
            // A weapon is tested if its name exactly matches one of the three input fields, or if
            // the simulate-all toggle is on.
            if (entry.Key == weapon_selections[0].text || entry.Key == weapon_selections[1].text || entry.Key == weapon_selections[2].text || sim_all_bool.isOn)
            {
                if (weapon_types_to_compare.Contains(entry.Value.weapon_type))
                {
                    high_recoil = high_recoil_pistols.Contains(entry.Key);
                    if (entry.Value.weapon_type == "Melee")
                    {
                        // Writes the combo count into the shared weapon entry. Unparsable input
                        // falls back to 4.
                        the_weapon_list.Weapons[entry.Key].combo = int.TryParse(combo_input.text, out int result) ? result : 4;
                    }
                    // Each bound leaves room for the indices still to come, and each inner index
                    // starts one past the outer one, so each set is tried once in ascending order.
                    // With 10 mods and size 8, r1 runs 0 to 2.
                    for (int r1 = 0; r1 < keyList.Count - (size - 1); r1++)
                    {
                        for (int r2 = r1 + 1; r2 < keyList.Count - (size - 2); r2++)
                        {
                            for (int r3 = r2 + 1; r3 < keyList.Count - (size - 3); r3++)
                            {
                                for (int r4 = r3 + 1; r4 < keyList.Count - (size - 4); r4++)
                                {
                                    for (int r5 = r4 + 1; r5 < keyList.Count - (size - 5); r5++)
                                    {
                                        for (int r6 = r5 + 1; r6 < keyList.Count - (size - 6); r6++)
                                        {
                                            if (size == 6)
                                            {
                                                Calculate_Simulation(new int[] { r1, r2, r3, r4, r5, r6 }, entry, high_recoil);
                                            }
                                            else
                                            {
                                                for (int r7 = r6 + 1; r7 < keyList.Count - (size - 7); r7++)
                                                {
                                                    if (size == 7)
                                                    {
                                                        Calculate_Simulation(new int[] { r1, r2, r3, r4, r5, r6, r7 }, entry, high_recoil);
                                                    }
                                                    else
                                                    {
                                                        for (int r8 = r7 + 1; r8 < keyList.Count - (size - 8); r8++)
                                                        {
                                                            // Any size of 8 or more ends the set here.
                                                            if (size >= 8)
                                                            {
                                                                Calculate_Simulation(new int[] { r1, r2, r3, r4, r5, r6, r7, r8 }, entry, high_recoil);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Each filter below returns early, and they run cheapest first, so a rejected set never
    /// reaches the costly DPS call.
    /// </summary>
    void Calculate_Simulation(int[] index, KeyValuePair<string, Weapon_Dictionary.WeaponStats> entry, bool high_recoil)
    {

        // A set whose summed mod costs exceed mod_capacity is rejected. For example, costs
        // 14+16+12+10+11+9+7 = 79 pass a capacity of 90.
        if (index.Sum(item => the_mod_list.mod_list[keyList[item]].ModCost) > mod_capacity)
        {
            return;
        }
        string[] test = new string[index.Length];
        int i = 0;
        foreach (int mod_index in index)
        {
            test[i] = keyList[mod_index];
            i += 1;
        }

        // With the conditional toggle off, any mod with an effect text containing "Conditional" or
        // "Kill" rejects the set.
        if (!conditional_mods.isOn)
        {
            foreach (string item in test)
            {
                if (the_mod_list.mod_list[item].Effects.Any(effect => effect.Contains("Conditional") || effect.Contains("Kill")))
                {
                    return;
                }
            }
        }

        // At most one mod whose name contains each of these words may appear in a set.
        string[] fragments = new string[] { "Pressure", "Fury", "Steel", "Chamber", "Elementalist", "Hell", "Savvy", "Riven" };

        foreach (string item in fragments)
        {
            if (test.Count(mod => mod.Contains(item)) > 1)
            {
                return;
            }
        }

        var primedMods = test.Where(m => m.StartsWith("Primed"));
        var otherMods = test.Except(primedMods).ToList();

        // A set holding both "Primed X" and plain "X" is rejected.
        foreach (var primedMod in primedMods)
        {
            var nonPrefixedMod = primedMod.Replace("Primed ", "");
            if (otherMods.Contains(nonPrefixedMod))
            {
                return;
            }
        }

        // riven checking
        string riven_mod = test.FirstOrDefault(name => name.Contains("Riven"));

        // The word "Riven" is removed from the first riven mod's name, and the weapon name must
        // contain what remains. For example, "Riven Lex" leaves "Lex", which "Lex Prime" contains.
        if (riven_mod != null)
        {
            riven_mod = riven_mod.Replace("Riven", "").Trim();
            if (!entry.Key.Contains(riven_mod))
            {
                return;
            }
        }

        var test_stats = Mod_Summary.Add_To_Mod_Stats(test, the_mod_list, entry.Key);
        float kill_time = DPS_Calculations.DPS_Calc(the_weapon_list.Weapons[entry.Key], test_stats, foe, top_kill_time, external_strip, high_recoil);

        // The comparison is strict, so on a tie the set found first is kept. Each call passes a
        // new index array, so keeping the reference is enough.
        if (kill_time < top_kill_time)
        {
            top_mod_list = index;
            top_kill_time = kill_time;

            Top_Values[0].text = "Best Weapon: " + entry.Key;
            Top_Values[1].text = Return_String_For_Debug(top_mod_list);
            Top_Values[2].text = "Takes " + top_kill_time.ToString() + " Seconds to kill";
        }

    }
    /// <summary>
    /// Entry point for a run, reading every UI input before the search starts. Because the search
    /// is synchronous, the loading bar's jump from 0 to 90 is only seen once the search has ended.
    /// </summary>
    public void Set_Mod_List()
    {
        loading_bar.value = 0;
        stopwatch.Reset();
        stopwatch.Start();  // Start the stopwatch
        UnityEngine.Debug.Log(weapon_type_input.value);
        UnityEngine.Debug.Log(weapon_selections[0].text);
        // This overwrites the field's default of 90. Unparsable text gives 70.
        mod_capacity = int.TryParse(mod_capacity_input.text, out int ec) ? ec : 70;
        // A trailing percent sign is trimmed and the value is scaled, so "40%" becomes 0.4.
        // Invalid text gives 0.
        external_strip = float.TryParse(external_armour_strip.text.Trim('%'), out float ex) ? (ex / 100) : 0;
        top_kill_time = 10000;
        foe = Foe_Temps.foes[foe_selection.value];

        // Dropdown values 0 to 3 select the rifle, shotgun, secondary or melee mod file. Any other
        // value leaves the previous run's mod list and keyList unchanged.
        if (weapon_type_input.value == 1)
        {
            the_mod_list = Load_File.Load_Mods("Holder_Of_Shotgun_Mods");
            keyList = new List<string>(the_mod_list.mod_list.Keys);
            weapon_types_to_compare = new List<string> { "Shotgun" };
        }

        else if (weapon_type_input.value == 0)
        {
            the_mod_list = Load_File.Load_Mods("Holder_Of_Rifle_Mods");
            keyList = new List<string>(the_mod_list.mod_list.Keys);
            weapon_types_to_compare = new List<string> { "Rifle" };
        }
        else if (weapon_type_input.value == 2)
        {
            the_mod_list = Load_File.Load_Mods("Holder_Of_Secondary_Mods");
            keyList = new List<string>(the_mod_list.mod_list.Keys);
            weapon_types_to_compare = new List<string> { "Pistol", "Dual Pistols", "Throwing", "Secondary" };
        }
        else if (weapon_type_input.value == 3)
        {
            the_mod_list = Load_File.Load_Mods("Holder_Of_Melee_Mods");
            keyList = new List<string>(the_mod_list.mod_list.Keys);
            weapon_types_to_compare = new List<string> { "Melee" };
        }
        // Unparsable slot input gives 7.
        int sim_size = int.TryParse(mod_slots.text, out sim_size) ? sim_size : 7;
        Perfect_Sim(sim_size);
        loading_bar.value = 90;
        stopwatch.Stop();  // Stop the stopwatch
        // Elapsed time is logged as minutes and seconds once it reaches 60 s. For example, 125.4 s
        // logs as 2 minutes and 5.40 seconds.
        float totalSeconds = this.stopwatch.ElapsedMilliseconds / 1000f;  // Convert milliseconds to seconds

        if (totalSeconds >= 60)
        {
            int minutes = (int)totalSeconds / 60;
            float seconds = totalSeconds % 60;

            UnityEngine.Debug.Log(string.Format("It takes {0} minutes and {1:F2} seconds to sim", minutes, seconds));
        }
        else
        {
            UnityEngine.Debug.Log(string.Format("It takes {0:F2} seconds to sim", totalSeconds));
        }
    }
}
