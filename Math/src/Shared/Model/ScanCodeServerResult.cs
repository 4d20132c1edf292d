/*
 * Maps a scan-code server reply: an operation type plus untyped data, left null when absent.
 */
using Newtonsoft.Json;

namespace Math.Shared.Model
{
    public class ScanCodeServerResult
    {
        [JsonProperty(PropertyName = "type")]
        public CodeOperationType CodeType { get; set; }

        [JsonProperty(PropertyName = "data", NullValueHandling = NullValueHandling.Ignore)]
        public object Data { get; set; }
    }
}
