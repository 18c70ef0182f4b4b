// A stand-in for the Unity engine: the UI and TextMeshPro controls that the scripts read and set.
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine.UI
{
    public class Slider : MonoBehaviour
    {
        public float value;
    }

    public class Toggle : MonoBehaviour
    {
        public bool isOn;
    }
}

namespace TMPro
{
    public class TMP_Text : MonoBehaviour
    {
        public string text = "";
    }

    public class TMP_InputField : MonoBehaviour
    {
        public string text = "";
    }

    public class TMP_Dropdown : MonoBehaviour
    {
        /// <summary>
        /// This is a plain field here: setting it neither clamps to the options nor raises
        /// onValueChanged, unlike TextMeshPro's dropdown.
        /// </summary>
        public int value;
        public List<OptionData> options = new List<OptionData>();

        public void ClearOptions()
        {
            options.Clear();
            value = 0;
        }

        public void AddOptions(List<string> texts)
        {
            foreach (string text in texts)
            {
                options.Add(new OptionData { text = text });
            }
        }

        public class OptionData
        {
            public string text;
        }
    }
}
