// Does the engine's part for the calculator: builds the screen that the scene would, calls Start
// as the engine does when the screen opens, then presses the buttons as standard input says.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the calculator, its two button scripts on the same object, and each control under its
/// field name for Press to look up.
/// </summary>
public class Example
{
    public Cascadia_Empowered_Calc calc;
    public Renew_Mods renew_mods;
    public Quit quit;
    // The controls by the name of the calculator's field.
    Dictionary<string, Component> controls = new Dictionary<string, Component>();

    public Example()
    {
        calc = new GameObject("Cascadia_Empowered_Calc").AddComponent<Cascadia_Empowered_Calc>();
        renew_mods = calc.gameObject.AddComponent<Renew_Mods>();
        quit = calc.gameObject.AddComponent<Quit>();
        // The names carry the index, so "weapon_selections[1] Braton Prime" reaches the second
        // box.
        calc.weapon_selections = new TMP_InputField[] { Control<TMP_InputField>("weapon_selections[0]"), Control<TMP_InputField>("weapon_selections[1]"), Control<TMP_InputField>("weapon_selections[2]") };
        calc.weapon_type_input = Control<TMP_Dropdown>("weapon_type_input");
        // Added in this order, so weapon_type_input 1 picks Shotgun.
        calc.weapon_type_input.AddOptions(new List<string> { "Rifle", "Shotgun", "Secondary", "Melee" });
        calc.foe_selection = Control<TMP_Dropdown>("foe_selection");
        calc.mod_capacity_input = Control<TMP_InputField>("mod_capacity_input");
        calc.mod_slots = Control<TMP_InputField>("mod_slots");
        calc.combo_input = Control<TMP_InputField>("combo_input");
        calc.external_armour_strip = Control<TMP_InputField>("external_armour_strip");
        calc.conditional_mods = Control<Toggle>("conditional_mods");
        calc.sim_all_bool = Control<Toggle>("sim_all_bool");
        calc.Top_Values = new TMP_Text[] { Control<TMP_Text>("Top_Values[0]"), Control<TMP_Text>("Top_Values[1]"), Control<TMP_Text>("Top_Values[2]") };
        calc.loading_bar = Control<Slider>("loading_bar");
        calc.Text_Header = new GameObject("Text_Header");
        // The result entry that the calculator copies for each mod of the best set.
        calc.mod_display = new GameObject("mod_display");
        // The label is a child of mod_display, so Instantiate clones it with each entry and
        // repoints the clone's mod_name at the cloned label.
        GameObject label = new GameObject("Text (TMP)");
        label.transform.SetParent(calc.mod_display.transform);
        calc.mod_display.AddComponent<Dont_Have>().mod_name = label.AddComponent<TMP_Text>();

        // Start is not public, so reflection calls it; it runs after every field is set, and it
        // fills foe_selection, which Main prints.
        typeof(Cascadia_Empowered_Calc).GetMethod("Start", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(calc, null);
    }

    /// <summary>
    /// Puts the control on its own GameObject and records it by name; a repeated name replaces the
    /// earlier record.
    /// </summary>
    T Control<T>(string name) where T : Component, new()
    {
        T control = new GameObject(name).AddComponent<T>();
        controls[name] = control;
        return control;
    }

    /// <summary>
    /// The entries of the result list, top first.
    /// </summary>
    public List<Transform> Entries()
    {
        // Reads the children anew on each call, so after no_mod the entries below move up one
        // number.
        return calc.Text_Header.transform.Cast<Transform>().ToList();
    }

    /// <summary>
    /// Does what one line says: sets a control, or presses a button.
    /// </summary>
    public void Press(string line)
    {
        // Splits at the first space only: "weapon_selections[0] Soma Prime" keeps "Soma Prime"
        // whole, and a bare word gets an empty value.
        string[] words = line.Trim().Split(' ', 2);
        string value = words.Length > 1 ? words[1] : "";
        if (words[0] == "Set_Mod_List")
        {
            calc.Set_Mod_List();
            foreach (TMP_Text top_value in calc.Top_Values)
            {
                // Trailing newlines are cut, so the mod list prints without a blank line after it.
                Console.WriteLine(top_value.text.TrimEnd('\n'));
            }
        }
        else if (words[0] == "no_mod" && int.TryParse(value, out int entry) && entry >= 1 && entry <= Entries().Count)
        {
            Entries()[entry - 1].gameObject.GetComponent<Dont_Have>().no_mod();
        }
        else if (words[0] == "Renew")
        {
            renew_mods.Renew();
        }
        else if (words[0] == "quitt")
        {
            quit.quitt();
        }
        else if (controls.TryGetValue(words[0], out Component control))
        {
            if (control is TMP_InputField input)
            {
                input.text = value;
            }
            else if (control is TMP_Dropdown dropdown && int.TryParse(value, out int option))
            {
                dropdown.value = option;
            }
            else if (control is Toggle toggle)
            {
                // Any value but "on", even none, turns it off.
                toggle.isOn = value == "on";
            }
        }
        else
        {
            Console.WriteLine("Not a field or button: " + line);
        }
    }

    public static void Main()
    {
        Example example = new Example();
        // Prints each foe with the index to give foe_selection, before any input is read.
        for (int i = 0; i < example.calc.foe_selection.options.Count; i++)
        {
            Console.WriteLine(i + " " + example.calc.foe_selection.options[i].text);
        }
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            example.Press(line);
        }
    }
}
