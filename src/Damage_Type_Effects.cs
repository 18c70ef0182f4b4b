/*
 * Static formulas that turn a status rate into the effect of each damage type at a given second.
 * In each formula the rate is the product of the first two arguments. Most formulas clamp the
 * second to between 1 and a maximum duration, which is 6 times the duration multiplier, or 8 times
 * it for corrosive. Past a threshold, most formulas return a fixed cap.
 */
using UnityEngine;

public class Damage_Type_Effects : MonoBehaviour
{
    public static float Puncture_Effect(float status_per_second, float damage_percantage, float second, float duration_multiplyer)
    {
        float maxDuration = 6f * duration_multiplyer;

        // The cap applies once the rate times the clamped second exceeds 5. With rate 2 at second
        // 3 this gives 6, so the result is 0.25; with rate 1 it is 1 × 0.05 × 3 = 0.15.
        if (status_per_second * damage_percantage > 5f / Mathf.Clamp(second, 1, maxDuration))
        {
            return 0.25f;
        }
        else
        {
            return status_per_second * damage_percantage * 0.05f * Mathf.Clamp(second, 1, maxDuration);
        }
    }

    public static float Slash_Effect(float status_per_second, float damage_percantage, float second, float duration_multiplyer)
    {
        float maxDuration = 6f * duration_multiplyer;

        if (second == 0) { return 0; }
        // Stacks counted are one less than the second, fixed at floor(maxDuration) once the second
        // passes maxDuration + 1. With rate 1 at second 4, the result is 0.35 × 3 = 1.05.
        return 0.35f * status_per_second * damage_percantage * (second >= maxDuration + 1 ? Mathf.Floor(maxDuration) : (second - 1));
    }

    public static float Elemental_Damage_Effect(float status_per_second, float damage_percantage, float second, float duration_multiplyer)
    {
        float maxDuration = 6f * duration_multiplyer;


        return 0.5f * status_per_second * damage_percantage * Mathf.Clamp(second, 1, maxDuration);
    }

    public static float Heat_Armour_Effect(float status_per_second, float damage_percantage, float second, float duration_multiplyer)
    {
        float maxDuration = 6f * duration_multiplyer;


        // A rate of at least one per full duration uses the 0.15, 0.4 and 0.5 steps for seconds 1,
        // 2 and 3 or more. Any other case, including a second between steps, uses the clamped
        // formula below.
        if (status_per_second * damage_percantage >= 1f / maxDuration)
        {
            if (second == 1)
            {
                return 0.15f;
            }

            else if (second == 2)
            {
                return 0.4f;
            }

            else if (second >= 3)
            {
                return 0.5f;
            }

        }
        return Mathf.Clamp(0.15f * second * status_per_second * damage_percantage * maxDuration, 0, 0.5f);
    }

    public static float Blast_Damage(float status_per_second, float damage_percantage)
    {
        return 0.3f * status_per_second * damage_percantage;
    }

    public static float Gas_Damage(float status_per_second, float damage_percantage, float second, float duration_multiplyer)
    {
        float maxDuration = 6f * duration_multiplyer;

        if (status_per_second * damage_percantage >= 10f / Mathf.Clamp(second, 1, maxDuration))
        {
            return 5f;
        }
        else
        {
            return 0.5f * status_per_second * damage_percantage * Mathf.Clamp(second, 1, maxDuration);
        }

    }

    public static float Corrosive_Effect(float status_per_second, float damage_percantage, float second, float duration_multiplyer)
    {
        float maxDuration = 8f * duration_multiplyer;

        // There are three tiers. Above 10 stacks the result is 0.8; above 1 stack it is 0.2 plus
        // up to 0.6; below that it scales linearly.
        if (status_per_second * damage_percantage > 10f / Mathf.Clamp(second, 1, maxDuration))
        {
            return 0.8f;
        }

        if (status_per_second * damage_percantage > 1f / Mathf.Clamp(second, 1, maxDuration))
        {
            return 0.2f + Mathf.Clamp(0.06f * status_per_second * damage_percantage, 0f, 0.6f);
        }

        return 0.2f * status_per_second * damage_percantage;
    }

    public static float Magnetic_Viral_Effect(float status_per_second, float damage_percantage, float second, float duration_multiplyer)
    {
        float maxDuration = 6f * duration_multiplyer;

        // These are the same tiers as corrosive, with values 4.25, 2 plus up to 2.25, and 2 times
        // the rate.
        if (status_per_second * damage_percantage > 10f / Mathf.Clamp(second, 1, maxDuration))
        {
            return 4.25f;

        }

        if (status_per_second * damage_percantage > 1f / Mathf.Clamp(second, 1, maxDuration))
        {
            return 2f + Mathf.Clamp(0.25f * status_per_second * damage_percantage, 0f, 2.25f);
        }

        return 2f * status_per_second * damage_percantage;
    }

    public static float Cascadia_Value(float status)
    {
        return 750f * status;
    }
}
