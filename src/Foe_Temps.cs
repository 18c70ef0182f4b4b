using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Enemy template holding health, shields, armour and per damage type multipliers.
/// </summary>
public class Foe_Temps
{
    public string name;
    public int armour;
    public int health;
    public int shields;
    public float health_percent;
    public float shields_percent;
    public Dictionary<string, float> damage_taken_modifiers = new Dictionary<string, float>();
    /// <summary>
    /// Private, so only the instances declared in this class exist.
    /// </summary>
    private Foe_Temps(Dictionary<string, float> weakness, string name, int HP, int shields, int armor = 0)
    {
        this.name = name;
        // The dictionary is stored by reference, not copied.
        damage_taken_modifiers = weakness;
        armour = armor;
        health = HP;
        this.shields = shields;
        // Corpus Crewman: 32628 / (32628 + 22868) gives about 0.588.
        health_percent = (float)HP / (HP + shields);
        // The shield share is divided by 0.75. Crewman: 0.412 / 0.75 gives about 0.549, so the two
        // percents can sum above 1. HP plus shields must not be zero.
        shields_percent = ((float)shields / (HP + shields)) / .75f;

    }
    /// <summary>
    /// These static fields are separate objects from the entries in foes, even when the data
    /// matches. Editing one does not change the other. Bonewidow is the calculator's default foe.
    /// </summary>
    public static Foe_Temps Corp_Crew = new Foe_Temps(
        new Dictionary<string, float>
        {
            {"Puncture", 1.5f},
            {"Magnetic", 1.5f}
        }, //Dictionary<string, float> weakness;
      "Corpus Crewman", //string name;
        32628, //int health;
        shields: 22868,
        armor: 0);

    public static Foe_Temps Corp_Moa = new Foe_Temps(
        new Dictionary<string, float>
        {
            {"Puncture", 1.5f},
            {"Magnetic", 1.5f}
        }, //Dictionary<string, float> weakness;
      "Corpus Moa", //string name;
        21752, //int health;
        shields: 28585,
        armor: 0);

    public static Foe_Temps Corp_Amalgum_Moa = new Foe_Temps(
        new Dictionary<string, float>
        {
            {"Electricity", 1.5f},
            {"Magnetic", 1.5f},
            {"Blast", .5f}
        }, //Dictionary<string, float> weakness;
      "Corpus Amalgam Moa", //string name;
        181270, //int health;
        shields: 57170,
        armor: 0);

    public static Foe_Temps Heavy_Gunner = new Foe_Temps(
        new Dictionary<string, float>
        {
            {"Impact", 1.5f},
            {"Corrosive", 1.5f}
        }, //Dictionary<string, float> weakness;
      "Grineer Heavy Gunner", //string name;
        237442, //int health;
        shields: 0,
        armor: 2700);

    public static Foe_Temps Kuva_Guardian = new Foe_Temps(
        new Dictionary<string, float>
        {   {"Impact", 1.5f},
            {"Corrosive", 1.5f},
            { "Heat", 0.5f}
        }, //Dictionary<string, float> weakness;
      "Kuva Grineer Kuva Guardian", //string name;
        320644, //int health;
        shields: 0,
        armor: 2700);

    public static Foe_Temps The_Murmur_dog = new Foe_Temps(
        new Dictionary<string, float>
        {
            {"Electricity", 1.5f},
            {"Radiation", 1.5f},
            { "Viral", 0.5f}
        }, //Dictionary<string, float> weakness;
      "Murmur Dog", //string name;
        17231, //int health;
        shields: 0,
        armor: 2700);

    public static Foe_Temps Bonewidow = new Foe_Temps(
        new Dictionary<string, float>
        {
            {"Electricity", 1.5f},
            {"Radiation", 1.5f},
            { "Viral", 0.5f}
        }, //Dictionary<string, float> weakness;
      "Murmur Bone Widow", //string name;
        818487, //int health;
        shields: 0,
        armor: 2700);

    /// <summary>
    /// No armor argument, so armour is 0.
    /// </summary>
    public static Foe_Temps Murmur_Boss = new Foe_Temps(
        new Dictionary<string, float>
        {
            {"Electricity", 1.5f},
            {"Radiation", 1.5f},
            { "Viral", 0.5f}
        }, //Dictionary<string, float> weakness;
      "The Fragmented", //string name;
        10769575, //int health;
        shields: 0);

    public static Foe_Temps Deimous_Infested = new Foe_Temps(
        new Dictionary<string, float>
        {
            {"Blast", 1.5f},
            {"Gas", 1.5f},
            { "Viral", 0.5f}
        }, //Dictionary<string, float> weakness;
      "Deimous Ancient Healer", //string name;
        480781, //int health;
        shields: 0,
        armor: 2700);

    public static Foe_Temps Infested_Charger = new Foe_Temps(
        new Dictionary<string, float>
        {
            {"Slash", 1.5f},
            {"Heat", 1.5f}
        }, //Dictionary<string, float> weakness;
      "Infested Charger", //string name;
        96156, //int health;
        shields: 0);

    public static Foe_Temps Orokin_Corrupted_Grin = new Foe_Temps(
        new Dictionary<string, float>
        {   {"Puncture", 1.5f},
            {"Viral", 1.5f},
            { "Radiation", 0.5f}
        }, //Dictionary<string, float> weakness;
      "Corrupted Heavy Gunner", //string name;
        449672, //int health;
         shields: 0,
        armor: 2700);

    public static Foe_Temps Sentient = new Foe_Temps(
        new Dictionary<string, float>
        {   {"Radiation", 1.5f},
            {"Cold", 1.5f},
            { "Corrosive", 0.5f}
        }, //Dictionary<string, float> weakness;
      "Sentient Aerolyst", //string name;
        430783, //int health;
         shields: 0,
        armor: 2700);

    public static Foe_Temps Narmer = new Foe_Temps(
        new Dictionary<string, float>
        {   {"Radiation", 1.5f},
            {"Cold", 1.5f},
            { "Corrosive", 0.5f}
        }, //Dictionary<string, float> weakness;
      "Narmer Heavy Gunner", //string name;
        64617, //int health;
         shields: 0,
        armor: 2700);
    public static Foe_Temps Narmer_corp = new Foe_Temps(
        new Dictionary<string, float>
        {   {"Radiation", 1.5f},
            {"Cold", 1.5f},
            { "Corrosive", 0.5f}
        }, //Dictionary<string, float> weakness;
      "Narmer Crewman", //string name;
        21539, //int health;
         shields: 26932,
        armor: 0);
    /// <summary>
    /// List order sets the dropdown order, and the dropdown value indexes this list directly. Any
    /// foe added here appears in the dropdown.
    /// </summary>
    public static List<Foe_Temps> foes = new List<Foe_Temps>
    {
        new Foe_Temps(
            new Dictionary<string, float>
            {
                {"Electricity", 1.5f},
                {"Radiation", 1.5f},
                { "Viral", 0.5f}
            }, //Dictionary<string, float> weakness;
          "Murmur Bone Widow", //string name;
            818487, //int health;
            shields: 0,
            armor: 2700),
        new Foe_Temps(
            new Dictionary<string, float>
            {
                {"Electricity", 1.5f},
                {"Radiation", 1.5f},
                { "Viral", 0.5f}
            }, //Dictionary<string, float> weakness;
          "Murmur The Fragmented", //string name;
            10769575, //int health;
            shields: 0),
        new Foe_Temps(
            new Dictionary<string, float>
            {
                {"Electricity", 1.5f},
                {"Radiation", 1.5f},
                { "Viral", 0.5f}
            }, //Dictionary<string, float> weakness;
          "Murmur Dog (Rogue Arcocanid)", //string name;
            17231, //int health;
            shields: 0,
            armor: 2700),
        new Foe_Temps(
            new Dictionary<string, float>
            {
                {"Puncture", 1.5f},
                {"Magnetic", 1.5f}
            }, //Dictionary<string, float> weakness;
          "Corpus Crewman", //string name;
            32628, //int health;
            shields: 22868,
            armor: 0),
        new Foe_Temps(
            new Dictionary<string, float>
            {
                {"Puncture", 1.5f},
                {"Magnetic", 1.5f}
            }, //Dictionary<string, float> weakness;
          "Corpus Moa", //string name;
            21752, //int health;
            shields: 28585,
            armor: 0),
        new Foe_Temps(
            new Dictionary<string, float>
            {
                {"Electricity", 1.5f},
                {"Magnetic", 1.5f},
                {"Blast", .5f}
            }, //Dictionary<string, float> weakness;
          "Corpus Amalgam Moa", //string name;
            181270, //int health;
            shields: 57170,
            armor: 0),
        new Foe_Temps(
            new Dictionary<string, float>
            {
                {"Impact", 1.5f},
                {"Corrosive", 1.5f}
            }, //Dictionary<string, float> weakness;
          "Grineer Heavy Gunner", //string name;
            237442, //int health;
            shields: 0,
            armor: 2700),
        new Foe_Temps(
            new Dictionary<string, float>
            {   {"Impact", 1.5f},
                {"Corrosive", 1.5f},
                { "Heat", 0.5f}
            }, //Dictionary<string, float> weakness;
          "Kuva Grineer Kuva Guardian", //string name;
            320644, //int health;
            shields: 0,
            armor: 2700),
        new Foe_Temps(
            new Dictionary<string, float>
            {
                {"Blast", 1.5f},
                {"Gas", 1.5f},
                { "Viral", 0.5f}
            }, //Dictionary<string, float> weakness;
          "Deimous Ancient Healer", //string name;
            480781, //int health;
            shields: 0,
            armor: 2700),
        new Foe_Temps(
            new Dictionary<string, float>
            {
                {"Slash", 1.5f},
                {"Heat", 1.5f}
            }, //Dictionary<string, float> weakness;
          "Infested Charger", //string name;
            96156, //int health;
            shields: 0),
        new Foe_Temps(
            new Dictionary<string, float>
            {   {"Puncture", 1.5f},
                {"Viral", 1.5f},
                { "Radiation", 0.5f}
            }, //Dictionary<string, float> weakness;
          "Corrupted Heavy Gunner", //string name;
            449672, //int health;
             shields: 0,
            armor: 2700),
        new Foe_Temps(
            new Dictionary<string, float>
            {   {"Radiation", 1.5f},
                {"Cold", 1.5f},
                { "Corrosive", 0.5f}
            }, //Dictionary<string, float> weakness;
          "Sentient Aerolyst", //string name;
            430783, //int health;
             shields: 0,
            armor: 2700),
        new Foe_Temps(
            new Dictionary<string, float>
            {   {"Radiation", 1.5f},
                {"Cold", 1.5f},
                { "Corrosive", 0.5f}
            }, //Dictionary<string, float> weakness;
          "Narmer Heavy Gunner", //string name;
            64617, //int health;
             shields: 0,
            armor: 2700),
        new Foe_Temps(
            new Dictionary<string, float>
            {   {"Radiation", 1.5f},
                {"Cold", 1.5f},
                { "Corrosive", 0.5f}
            }, //Dictionary<string, float> weakness;
          "Narmer Crewman", //string name;
            21539, //int health;
             shields: 26932,
            armor: 0),
        };

}
