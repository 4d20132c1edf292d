using Newtonsoft.Json;

namespace Math.Shared.Model
{
    /// <summary>
    /// Values run from 0 in declared order. A numeric "type" maps by position, so reordering
    /// changes meanings.
    /// </summary>
    public enum CodeOperationType
    {
        HandlingError,
        WebLogin,
        SignIn,
        AddFriend,
        WebLogout,
        ClassSwitch
    }

    public class ScanCodeServerResult
    {
        [JsonProperty(PropertyName = "type")]
        public CodeOperationType CodeType { get; set; }

        /// <summary>
        /// A JSON null is skipped, leaving Data null.
        /// </summary>
        [JsonProperty(PropertyName = "data", NullValueHandling = NullValueHandling.Ignore)]
        public object Data { get; set; }
    }
}
