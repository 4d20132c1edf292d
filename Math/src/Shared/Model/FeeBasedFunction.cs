/*
 * Fee-based function records read from JSON. GoodsId reads the "id" key, Enabled is read through
 * ServerBoolConvert, and UserFeeBasedFunction adds the owning user id.
 */
using System;
using Newtonsoft.Json;
using Math.Shared.Service;

namespace Math.Shared.Model
{
    public class FeeBasedFunction
    {
        public const int FUNCTION_DICTATION = 1; // 口算听写
        public const int FUNCTION_MISTAKE = 2; // 错题library
        public const int FUNCTION_PREVIEW = 3; // 提前开通

        [JsonProperty(PropertyName = "id")]
        public int GoodsId { get; set; }

        public string Name { get; set; }

        [JsonProperty(PropertyName = "term_time")]
        public long TermTime { get; set; }

        [JsonConverter(typeof(ServerBoolConvert))]
        public bool Enabled { get; set; }

        [JsonIgnore]
        public string TermTimeString
        {
            get
            {
                // A TermTime of 0 or less yields an empty string; a positive value is converted
                // with ServerTimeToLocal and formatted as year, month and day.
                return TermTime > 0 ? TermTime.ServerTimeToLocal().ToString("yyyy年MM月dd日") : string.Empty;
            }
        }
    }

    public class UserFeeBasedFunction : FeeBasedFunction
    {
        [JsonProperty(PropertyName = "user_id")]
        public string UserId { get; set; } = string.Empty;
    }
}
