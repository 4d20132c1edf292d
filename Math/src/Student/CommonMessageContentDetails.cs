/*
 * Holds one message content item read from JSON, with ContentType compared against the TYPE_
 * constants; ScanPageViewModel acts only on TYPE_URL, opening AttachData. JSON nulls are ignored,
 * so the strings keep string.Empty.
 */
using Newtonsoft.Json;

namespace Math.Student
{
    public class CommonMessageContentDetails
    {
        public const int TYPE_TEXT = 0;
        public const int TYPE_URL = 1;
        public const int TYPE_IMAGE = 2;

        [JsonProperty(PropertyName = "content_type", NullValueHandling = NullValueHandling.Ignore)]
        public int ContentType { get; set; }

        [JsonProperty(PropertyName = "display_content", NullValueHandling = NullValueHandling.Ignore)]
        public string DisplayContent { get; set; } = string.Empty;

        [JsonProperty(PropertyName = "attach_data", NullValueHandling = NullValueHandling.Ignore)]
        public string AttachData { get; set; } = string.Empty;
    }
}
