// Stand-in for the Mad Level Manager asset (namespace MadLevelManager): a small working replacement.
// Levels load through the engine stand-in's level loading; the profile keeps each level's values
// for the run and reads them back, as the asset's level select screen does.
using System.Collections.Generic;
using UnityEngine;

namespace MadLevelManager
{
    public static class MadLevel
    {
        public static string currentLevelName;

        // Loads the level, then makes it current; a level that is refused leaves the current one.
        public static void LoadLevelByName(string levelName)
        {
            Application.LoadLevel(levelName);
            if (Application.loadedLevelName == levelName) currentLevelName = levelName;
        }

        public static void ReloadCurrent()
        {
            LoadLevelByName(currentLevelName);
        }
    }

    public static class MadLevelProfile
    {
        static readonly Dictionary<(string, string), bool> booleans = new Dictionary<(string, string), bool>();
        static readonly Dictionary<string, bool> completed = new Dictionary<string, bool>();

        public static void SetLevelBoolean(string levelName, string property, bool val)
        {
            booleans[(levelName, property)] = val;
        }

        public static bool GetLevelBoolean(string levelName, string property)
        {
            bool val;
            return booleans.TryGetValue((levelName, property), out val) && val;
        }

        public static void SetCompleted(string levelName, bool val)
        {
            completed[levelName] = val;
        }

        public static bool IsCompleted(string levelName)
        {
            bool val;
            return completed.TryGetValue(levelName, out val) && val;
        }
    }
}
