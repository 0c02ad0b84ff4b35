/*
 * Abstracts typed key-value storage: values are set and read by string key per type, and each read
 * takes a default returned when the key is missing. Keys can also be tested and removed.
 * PreferenceHelper.Prefs holds the active implementation, and TestPreferences provides an
 * in-memory one.
 */
namespace GuessBinaryPCL.Model
{
    /// <summary>
    /// Base of all implementations of a preference access. Java does not allow overriding procedure signatures without static method binding, which would result in an inflexible Android-specific class.
    /// </summary>
    public interface IPreferences
    {

        // FYI: In case any kind of exception happens inside them, these methods are expected to return false or 0

        void SetBool(string key, bool value);

        void SetInt(string key, int value);

        void SetLong(string key, long value);

        void SetString(string key, string value);

        bool GetBool(string key, bool defaultValue);

        int GetInt(string key, int defaultValue);
        
        long GetLong(string key, long defaultValue);

        string GetString(string key, string defaultValue);

        bool Contains(string key);

        void Remove(string key);
    }
}
