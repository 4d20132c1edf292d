using System;
using Newtonsoft.Json;

namespace Math.Shared.Service
{
    /// <summary>
    /// Reads the server's booleans: 0/1 (any non-zero number is true), "0"/"1", "true"/"false"
    /// and JSON booleans; null and "" read as false. Writes 1 or 0.
    /// </summary>
    public class ServerBoolConvert : JsonConverter
    {
        public override bool CanConvert(Type objectType) => objectType == typeof(bool);

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            switch (reader.Value)
            {
                case null:
                    return false;
                case bool value:
                    return value;
                case string text:
                    return long.TryParse(text, out var number) ? number != 0 : text.Equals("true", StringComparison.OrdinalIgnoreCase);
                default:
                    return Convert.ToDouble(reader.Value) != 0;
            }
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.WriteValue((bool)value ? 1 : 0);
        }
    }
}
