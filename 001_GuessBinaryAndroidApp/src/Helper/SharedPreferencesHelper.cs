/*
 * Implements IPreferences over one private Android SharedPreferences file, named by a string
 * resource, through a lazily created single instance. Every setter writes through one cached
 * editor and calls Commit, which saves synchronously. Every getter reads straight from the
 * preferences object and returns the default when the key is absent.
 */
using Android.Content;
using Android.Util;
using GuessBinaryPCL.Model;
using Exception = System.Exception;

namespace GuessBinaryAndroidApp.Helper
{
    public class SharedPreferencesHelper : IPreferences
    {
        private ISharedPreferences Prefs;
        private ISharedPreferencesEditor PrefsEditor;

        private static SharedPreferencesHelper Instance;

        /// <summary>
        /// Only the first call uses its context; later calls return the existing instance and
        /// ignore the argument.
        /// </summary>
        public static IPreferences GetInstance(Context context)
        {
            if (Instance == null)
            {
                Instance = new SharedPreferencesHelper(context);
            }
            return Instance;
        }

        private SharedPreferencesHelper(Context context)
        {
            Prefs = context.GetSharedPreferences(context.GetString(Resource.String.shared_prefs), FileCreationMode.Private);
            // One editor is kept for the object's whole life and reused by every write and remove.
            PrefsEditor = Prefs.Edit();
        }

        public void SetBool(string key, bool value)
        {
            PrefsEditor.PutBoolean(key, value);
            // Commit writes the change to storage before returning, so a following getter already
            // sees the new value.
            PrefsEditor.Commit();
        }

        public void SetInt(string key, int value)
        {
            PrefsEditor.PutInt(key, value);
            PrefsEditor.Commit();
        }

        public void SetLong(string key, long value)
        {
            PrefsEditor.PutLong(key, value);
            PrefsEditor.Commit();
        }

        public void SetString(string key, string value)
        {
            PrefsEditor.PutString(key, value);
            PrefsEditor.Commit();
        }

        public bool GetBool(string key, bool defaultValue)
        {
            return Prefs.GetBoolean(key, defaultValue);
        }

        public int GetInt(string key, int defaultValue)
        {
            return Prefs.GetInt(key, defaultValue);
        }

        public long GetLong(string key, long defaultValue)
        {
            return Prefs.GetLong(key, defaultValue);
        }

        public string GetString(string key, string defaultValue)
        {
            return Prefs.GetString(key, defaultValue);
        }

        public bool Contains(string key)
        {
            return Prefs.Contains(key);
        }

        public void Remove(string key)
        {
            PrefsEditor.Remove(key);
            PrefsEditor.Commit();
        }
    }

}
