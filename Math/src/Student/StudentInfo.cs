/*
 * Holds a student's profile for JSON exchange and property-change notification. Under opt-out
 * serialization every public property is included. Several properties are mapped to snake_case
 * keys.
 */
using System;
using Newtonsoft.Json;
using System.ComponentModel;
using PropertyChanged;

namespace Math.Student
{
    [JsonObject(MemberSerialization.OptOut)]
    public class StudentInfo : INotifyPropertyChanged
    {
        public string Id { get; set; }
        public string Username { get; set; }
        /// <summary>
        /// With Ignore, a JSON null leaves the default "grxx_tx.png" in place on reading, and a
        /// null value is left out on writing.
        /// </summary>
        [JsonProperty("head_url", NullValueHandling = NullValueHandling.Ignore)]
        public string HeadImage { get; set; } = "grxx_tx.png";
        public string Name { get; set; }
        public int Points { get; set; }
        public string Post { get; set; }
        /// <summary>
        /// A class_id of null in the JSON keeps the default "0".
        /// </summary>
        [JsonProperty("class_id", NullValueHandling = NullValueHandling.Ignore)]
        public string ClassID { get; set; } = "0";
        [JsonProperty("class_name", NullValueHandling = NullValueHandling.Ignore)]
        public string ClassName { get; set; }
        public int Hintable { get; set; }
        /// <summary>
        /// There is no null handling here, so a JSON null does overwrite IdNumber.
        /// </summary>
        [JsonProperty("id_number")]
        public string IdNumber { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
