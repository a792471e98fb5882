using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FastColoredTextBoxNS
{
    //provides a way of translating keystrokes from one language to another
    //for example, this would allow someone in Russia to type using an English keyboard
    public class KeyboardMappingLanguage : Dictionary<char, char> { }

    public class KeyboardMapping
    {
        /// <summary>
        /// Keys are culture names in the form returned by CurrentInputCulture, so a table added
        /// under another spelling of the name is never used by Convert(char).
        /// </summary>
        protected Dictionary<string, KeyboardMappingLanguage> _data =
            new Dictionary<string, KeyboardMappingLanguage>();

        public KeyboardMapping() { }

        public string CurrentInputCulture
        {
            // This reads the active Windows input language on every call, so switching layouts
            // takes effect right away.
            get { return InputLanguage.CurrentInputLanguage.Culture.Name; }
        }

        public char Convert(char v)
        {
            return Convert(CurrentInputCulture, v);
        }


        //given the language, convert the letter to its mapped letter
        public char Convert(string inputLanguage, char v)
        {
            // Any culture or character without a mapping falls
            // back to the typed character unchanged.
            if (!_data.ContainsKey(inputLanguage)) { return v; } //if we don't have the culture return the input val
            KeyboardMappingLanguage kml = _data[inputLanguage];
            if (!kml.ContainsKey(v)) { return v; } //if we don't have the value return the input val
            return kml[v]; //else return the translated val
        }

        //Add a mapping for the given language
        public void AddKeyData(string language, char val, char remapVal)
        {
            if (!_data.ContainsKey(language))
            {
                _data.Add(language, new KeyboardMappingLanguage());
            }
            KeyboardMappingLanguage kml = _data[language];
            if (!kml.ContainsKey(val))
            {
                kml.Add(val, remapVal);
            }
            else
            {
                // Adding a mapping that already exists overwrites it, so the last call for a
                // character wins.
                kml[val] = remapVal;
            }
        }
    }
}
