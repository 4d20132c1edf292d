/*
 * JSON shape for data tied to a QR code: a course id and a unit id, with optional lists of videos
 * and content entries.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Math.Shared.Model
{
    public class ServerQrCodeData
    {
        public string Id { get; set; }
        public string Name { get; set; }

        [JsonProperty(PropertyName = "course_id")]
        public int CourseId { get; set; }

        [JsonProperty(PropertyName = "unit_id")]
        public int UnitId { get; set; }

        /// <summary>
        /// With NullValueHandling.Ignore, a missing or null list stays null rather than empty, so
        /// callers must check before iterating.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<QrCodeVideo> Videos { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<QrCodeContent> Contents { get; set; }
    }

    public class QrCodeVideo
    {
        [JsonProperty(PropertyName = "video_id")]
        public string VideoId { get; set; }

        public string Name { get; set; }
    }

    public class QrCodeContent
    {
        /// <summary>
        /// A missing content_type leaves 0.
        /// </summary>
        [JsonProperty(PropertyName = "content_type")]
        public int ContentType { get; set; }

        public string Content { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Note { get; set; }
    }
}
