// Stands in for Plugin.Settings (Xam.Plugins.Settings): the app's key/value store, kept in <device dir>/settings.json.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization.Json;
using Plugin.Settings.Abstractions;

namespace Plugin.Settings.Abstractions
{
    public interface ISettings
    {
        double GetValueOrDefault(string key, double defaultValue);
        bool GetValueOrDefault(string key, bool defaultValue);
        string GetValueOrDefault(string key, string defaultValue);
        bool AddOrUpdateValue(string key, double value);
        bool AddOrUpdateValue(string key, bool value);
        bool AddOrUpdateValue(string key, string value);
    }
}

namespace Plugin.Settings
{
    public static class CrossSettings
    {
        public static ISettings Current { get; } = new FileSettings();
    }

    /// <summary>
    /// Values are kept as invariant-culture text in one JSON file, not in the platform's preference
    /// store, so reading a key as another type parses that text; a string "x" read as bool throws
    /// FormatException.
    /// </summary>
    class FileSettings : ISettings
    {
        static readonly DataContractJsonSerializer Serializer = new DataContractJsonSerializer(typeof(Dictionary<string, string>),
            new DataContractJsonSerializerSettings { UseSimpleDictionaryFormat = true });

        static readonly object Gate = new object();

        static string FilePath => Path.Combine(DeviceFolder.Path, "settings.json");

        // Every call reads the file, so the store always is what is on the device.
        static Dictionary<string, string> Load()
        {
            if (!File.Exists(FilePath))
                return new Dictionary<string, string>();
            using (var stream = File.OpenRead(FilePath))
                return (Dictionary<string, string>)Serializer.ReadObject(stream);
        }

        static string Get(string key)
        {
            lock (Gate)
                return Load().TryGetValue(key, out var value) ? value : null;
        }

        static bool Set(string key, string value)
        {
            lock (Gate)
            {
                var values = Load();
                values[key] = value;
                Directory.CreateDirectory(DeviceFolder.Path);
                using (var stream = File.Create(FilePath))
                    Serializer.WriteObject(stream, values);
                return true;
            }
        }

        public double GetValueOrDefault(string key, double defaultValue) =>
            Get(key) is string s ? double.Parse(s, CultureInfo.InvariantCulture) : defaultValue;

        public bool GetValueOrDefault(string key, bool defaultValue) =>
            Get(key) is string s ? bool.Parse(s) : defaultValue;

        public string GetValueOrDefault(string key, string defaultValue) => Get(key) ?? defaultValue;

        public bool AddOrUpdateValue(string key, double value) => Set(key, value.ToString("R", CultureInfo.InvariantCulture));

        public bool AddOrUpdateValue(string key, bool value) => Set(key, value.ToString());

        public bool AddOrUpdateValue(string key, string value) => Set(key, value);
    }
}
