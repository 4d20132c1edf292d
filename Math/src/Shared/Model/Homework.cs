/*
 * Models the homework course catalogue of course types, subtypes and courses. HomeworkCourse keeps
 * the three lists as static caches. Each getter starts LoadCourseList when its own field is null,
 * and that single request fills all three lists at once, but only after a successful reply.
 * Because the load is async void, a getter may still return null on the read that started it.
 * GetCourseName fetches one course title from the server, which is used for ids not in the cached
 * list.
 */
using Math.Shared.Service;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;

namespace Math.Shared.Model
{
    /// <summary>
    /// One course category; ToString returns Name so that lists can show it directly.
    /// </summary>
    public class HomeworkCourseType
    {
        public int Id { get; set; }

        public string Name { get; set; }

        [JsonProperty(PropertyName = "order_num")]
        public int Order { get; set; }

        public bool IsStop { get; set; }

        public HomeworkCourseType(int id, string name, int order)
        {
            Id = id;
            Name = name;
            Order = order;
        }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// A course subcategory with the same shape and display as HomeworkCourseType.
    /// </summary>
    public class HomeworkCourseSubType
    {
        public int Id { get; set; }

        public string Name { get; set; }

        [JsonProperty(PropertyName = "order_num")]
        public int Order { get; set; }

        public bool IsStop { get; set; }

        public HomeworkCourseSubType(int id, string name, int order)
        {
            Id = id;
            Name = name;
            Order = order;
        }

        public override string ToString()
        {
            return Name;
        }
    }

    public class HomeworkCourse
    {
        /// <summary>
        /// Per-course cache for ShortName; an empty string means it has not been computed yet.
        /// </summary>
        private string _shortName = string.Empty;
        /// <summary>
        /// Shared across all instances; null means not loaded, which is the condition the getters
        /// test.
        /// </summary>
        private static List<HomeworkCourseType> _typeList;
        private static List<HomeworkCourseSubType> _subTypeList;
        private static List<HomeworkCourse> _courseList;

        public int Id { get; set; }

        [JsonProperty(PropertyName = "type_id")]
        public int TypeId { get; set; }

        [JsonProperty(PropertyName = "course_name")]
        public string CourseName { get; set; }

        [JsonProperty(PropertyName = "sub_type")]
        public int SubType { get; set; }

        [JsonProperty(PropertyName = "order_num")]
        public int Order { get; set; }

        [JsonProperty(PropertyName = "is_stop")]
        [JsonConverter(typeof(ServerBoolConvert))]
        public bool IsStop { get; set; }

        [JsonIgnore]
        public string ShortName
        {
            get
            {
                // Computed once and cached. When CourseName equals the type name followed by the
                // subtype name, only the subtype is shown: type "X", subtype "Y", course "XY"
                // gives "Y". Until the lists are loaded and hold the type and subtype, CourseName
                // is returned and nothing is cached.
                if (string.IsNullOrEmpty(_shortName))
                {
                    var type = CourseTypeList?.FirstOrDefault(x => x.Id == TypeId)?.Name;
                    var subType = CourseSubTypeList?.FirstOrDefault(x => x.Id == SubType)?.Name;
                    if (type == null || subType == null)
                        return CourseName;
                    if (CourseName == type + subType)
                        _shortName = subType;
                    else
                        _shortName = CourseName;
                }
                return _shortName;
            }
        }

        /// <summary>
        /// The argument order differs from the property order: order comes before subType.
        /// </summary>
        public HomeworkCourse(int id, int typeid, string coursename, int order, int subType)
        {
            Id = id;
            TypeId = typeid;
            CourseName = coursename;
            SubType = subType;
            Order = order;
        }

        public override string ToString()
        {
            // Lists and pickers show ShortName, so the shortened name is what appears on screen.
            return ShortName;
        }

        public static List<HomeworkCourseType> CourseTypeList
        {
            get
            {
                // Until a load completes, every read that finds null starts another request.
                if (_typeList == null)
                    LoadCourseList();
                return _typeList;
            }
            set
            {
                _typeList = value;
            }
        }

        public static List<HomeworkCourseSubType> CourseSubTypeList
        {
            get
            {
                if (_subTypeList == null)
                    LoadCourseList();
                return _subTypeList;
            }
            set
            {
                _subTypeList = value;
            }
        }

        public static List<HomeworkCourse> HomeworkCourseList
        {
            get
            {
                if (_courseList == null)
                    LoadCourseList();
                return _courseList;
            }
            set
            {
                _courseList = value;
            }
        }

        /// <summary>
        /// async void. Any failure or non-success result leaves the lists unset, so the next read
        /// of a getter loads them again.
        /// </summary>
        public static async void LoadCourseList()
        {
            // The anonymous object only serves as a shape for DeserializeAnonymousType: the
            // reply's Data must hold course, type and sub arrays.
            var listType = new { course = new List<HomeworkCourse>(), type = new List<HomeworkCourseType>(), sub = new List<HomeworkCourseSubType>() };
            try
            {
                var result = await RestService.SendRequest(null, "homework", "get_course");
                if (result.Code != RequestResultCode.Success)
                    return;
                listType = JsonConvert.DeserializeAnonymousType(result.Data.ToString(), listType);
            }
            catch { return; }
            // These lines are reached only after a successful request and parse; a non-success
            // code or an exception returns earlier and leaves every cache unchanged.
            HomeworkCourseList = listType.course;
            CourseTypeList = listType.type;
            CourseSubTypeList = listType.sub;
        }

        public static async Task<string> GetCourseName(int cid)
        {
            // Runs on a thread-pool thread and waits there for the course_name request, which
            // sends the id as cid; a non-success result yields an empty string.
            return await Task.Run(() =>
            {
                var result = RestService.SendRequest(new Dictionary<string, string>() { { "cid", cid.ToString() } }, "homework", "course_name").Result;
                if (result.Code == RequestResultCode.Success)
                    return result.Data.ToString();
                return string.Empty;
            });
        }

    }

}
