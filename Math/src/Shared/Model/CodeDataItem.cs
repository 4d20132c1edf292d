/*
 * Data shapes that Newtonsoft.Json maps an item's JSON onto. CodeDataItem holds title, template,
 * options, answer and knowledge text, plus pictures and videos given both as single fields and as
 * lists of PictureInfo and VideoInfo. Snake-case JSON keys are mapped through JsonProperty names,
 * and other properties are matched by their own names, which Newtonsoft does case-insensitively by
 * default. NullValueHandling.Ignore makes a JSON null leave the property at its initial value when
 * reading, and it drops null properties when writing.
 */
using System;
using System.Collections.Generic;
using Math.Shared.Service;
using Newtonsoft.Json;

namespace Math.Shared.Model
{
    public class CodeDataItem
    {
        public string Id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Category1 { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Category2 { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Category3 { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Category4 { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Category5 { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Category6 { get; set; }

        /// <summary>
        /// These are non-nullable ints with no null handling: a missing key leaves 0, while an
        /// explicit JSON null fails to convert to int during deserialization.
        /// </summary>
        [JsonProperty(PropertyName = "group_id")]
        public int GroupId { get; set; }

        [JsonProperty(PropertyName = "course_id")]
        public int CourseId { get; set; }

        [JsonProperty(PropertyName = "course_sub_type_id")]
        public int CourseSubTypeId { get; set; }

        /// <summary>
        /// Because of NullValueHandling.Ignore, a JSON null or a missing key keeps this at
        /// string.Empty rather than null; the other strings stay null in that case.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Title { get; set; } = string.Empty;

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Templet { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Options { get; set; }

        [JsonProperty(PropertyName = "question_pic", NullValueHandling = NullValueHandling.Ignore)]
        public string QuestionPic { get; set; }

        [JsonProperty(PropertyName = "question_video_id", NullValueHandling = NullValueHandling.Ignore)]
        public string QuestionVideoId { get; set; }

        /// <summary>
        /// Typed as object, so Newtonsoft stores a JSON scalar as a primitive value and a JSON
        /// object or array as a JObject or JArray; readers must check the runtime type.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object Answer { get; set; }

        [JsonProperty(PropertyName = "answer_pic", NullValueHandling = NullValueHandling.Ignore)]
        public string AnswerPic { get; set; }

        [JsonProperty(PropertyName = "analys_pic", NullValueHandling = NullValueHandling.Ignore)]
        public string AnalysisPic { get; set; }

        [JsonProperty(PropertyName = "analys_video_id", NullValueHandling = NullValueHandling.Ignore)]
        public string AnalysVideoId { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Knowledge { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Value { get; set; }

        /// <summary>
        /// The single-value fields above and these lists come from separate JSON keys, and nothing
        /// here keeps them in step.
        /// </summary>
        [JsonProperty(PropertyName = "question_pic_list", NullValueHandling = NullValueHandling.Ignore)]
        public List<PictureInfo> QuestionPictureList { get; set; }

        [JsonProperty(PropertyName = "answer_pic_list", NullValueHandling = NullValueHandling.Ignore)]
        public List<PictureInfo> AnswerPictureList { get; set; }

        [JsonProperty(PropertyName = "analys_pic_list", NullValueHandling = NullValueHandling.Ignore)]
        public List<PictureInfo> AnalysPictureList { get; set; }

        [JsonProperty(PropertyName = "question_video_list", NullValueHandling = NullValueHandling.Ignore)]
        public List<VideoInfo> QuestionVideoList { get; set; }

        [JsonProperty(PropertyName = "analys_video_list", NullValueHandling = NullValueHandling.Ignore)]
        public List<VideoInfo> AnalysVideoList { get; set; }
    }

    public class VideoInfo
    {
        [JsonProperty(PropertyName = "video_id")]
        public string VideoId { get; set; }
    }

    public class PictureInfo
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Description { get; set; }

        [JsonProperty(PropertyName = "pic_url", NullValueHandling = NullValueHandling.Ignore)]
        public string Url { get; set; }

        /// <summary>
        /// A missing file_size leaves 0.
        /// </summary>
        [JsonProperty(PropertyName = "file_size")]
        public int Size { get; set; }
    }
}
