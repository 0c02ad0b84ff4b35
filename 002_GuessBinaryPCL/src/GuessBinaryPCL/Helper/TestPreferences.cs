/*
 * Implements the preference interface in memory with one dictionary per value type, so nothing
 * outlives the instance. A key is stored separately for each type: setting "a" as an int and as a
 * bool keeps both. Contains reports whether the key is in any of the four dictionaries, and Remove
 * deletes it from all of them. Getters return the caller's default when the key is absent from
 * that type's dictionary.
 */
using System.Collections.Generic;

namespace GuessBinaryPCL.Helper
{
    public class TestPreferences : Model.IPreferences
    {
        Dictionary<string, int> _intDictonary = new Dictionary<string, int>();
        Dictionary<string, bool> _boolDictonary = new Dictionary<string, bool>();
        Dictionary<string, long> _longDictonary = new Dictionary<string, long>();
        Dictionary<string, string> _stringDictonary = new Dictionary<string, string>();
        public void SetBool(string key, bool value)
        {
            // Each setter overwrites an existing value for the key and adds the key otherwise. A
            // null key throws ArgumentNullException from the dictionary.
            if (_boolDictonary.ContainsKey(key))
            {
                _boolDictonary[key] = value;
            }
            else
            {
                _boolDictonary.Add(key, value);
            }
        }

        public void SetInt(string key, int value)
        {
            if (_intDictonary.ContainsKey(key))
            {
                _intDictonary[key] = value;
            }
            else
            {
                _intDictonary.Add(key, value);
            }
        }

        public void SetLong(string key, long value)
        {
            if (_longDictonary.ContainsKey(key))
            {
                _longDictonary[key] = value;
            }
            else
            {
                _longDictonary.Add(key, value);
            }
        }

        public void SetString(string key, string value)
        {
            if (_stringDictonary.ContainsKey(key))
            {
                _stringDictonary[key] = value;
            }
            else
            {
                _stringDictonary.Add(key, value);
            }
        }

        /// <summary>
        /// Only the bool dictionary is consulted, so a key saved with SetInt still returns the
        /// default here.
        /// </summary>
        public bool GetBool(string key, bool defaultValue)
        {
            if (_boolDictonary.ContainsKey(key))
            {
                return _boolDictonary[key];
            }
            return defaultValue;
        }

        public int GetInt(string key, int defaultValue)
        {
            if (_intDictonary.ContainsKey(key))
            {
                return _intDictonary[key];
            }
            return defaultValue;
        }

        public long GetLong(string key, long defaultValue)
        {
            if (_longDictonary.ContainsKey(key))
            {
                return _longDictonary[key];
            }
            return defaultValue;
        }

        public string GetString(string key, string defaultValue)
        {
            if (_stringDictonary.ContainsKey(key))
            {
                return _stringDictonary[key];
            }
            return defaultValue;
        }

        /// <summary>
        /// Checks all four dictionaries without stopping early, and the result is true if at least
        /// one holds the key.
        /// </summary>
        public bool Contains(string key)
        {
            bool contains = false;
            if (_intDictonary.ContainsKey(key))
            {
                contains = true;
            }
            if (_longDictonary.ContainsKey(key))
            {
                contains = true;
            }
            if (_boolDictonary.ContainsKey(key))
            {
                contains = true;
            }
            if (_stringDictonary.ContainsKey(key))
            {
                contains = true;
            }
            return contains;
        }

        /// <summary>
        /// Removing a key that no dictionary holds does nothing and does not throw.
        /// </summary>
        public void Remove(string key)
        {
            if (_intDictonary.ContainsKey(key))
            {
                _intDictonary.Remove(key);
            }
            if (_longDictonary.ContainsKey(key))
            {
                _longDictonary.Remove(key);
            }
            if (_boolDictonary.ContainsKey(key))
            {
                _boolDictonary.Remove(key);
            }
            if (_stringDictonary.ContainsKey(key))
            {
                _stringDictonary.Remove(key);
            }
        }
    }
}
