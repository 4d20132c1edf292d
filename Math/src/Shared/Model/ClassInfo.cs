/*
 * Holds one class as a bindable, JSON-mapped model: each property setter stores a value only when
 * it differs from the current one and then raises a change notification through the inherited
 * RaisePropertyChanged. JSON names come from the JsonProperty attributes, and members marked
 * JsonIgnore are never sent or read. The course title in CurrentBook is resolved lazily, first
 * from the shared HomeworkCourse list and otherwise by a server request whose answer arrives later
 * through the CurrentBook setter. Changing CourseId clears that cached title, so the next read
 * resolves it again.
 */
using Math.Shared.Service;
using Newtonsoft.Json;
using System;
using System.Linq;

namespace Math.Shared.Model
{
    /// <summary>
    /// OptOut serializes every public property, so Id, Points and Ranking keep their own names,
    /// while PointsFormat, Position and CurrentBook are excluded by JsonIgnore.
    /// </summary>
    [JsonObject(MemberSerialization.OptOut)]
    public class ClassInfo : SelectableObject
    {
        private int _id;
        private string _teacherId;
        private string _schoolName;
        private int _studentCounts;
        private bool _isStop;
        private long _imId;
        private long _points;
        private int _ranking;
        private int _courseId;

        protected void OnPropertyChanged(string propertyName) => RaisePropertyChanged(propertyName);

        public int Id
        {
            get { return _id; }
            set
            {
                if (_id == value) return;
                _id = value;
                OnPropertyChanged(nameof(Id));
            }
        }

        [JsonProperty(PropertyName = "teacher_id")]
        public string TeacherId
        {
            get { return _teacherId; }
            set
            {
                // Ordinal comparison means a change in letter case alone counts as a new value and
                // raises a notification.
                if (string.Equals(_teacherId, value, StringComparison.Ordinal)) return;
                _teacherId = value;
                OnPropertyChanged(nameof(TeacherId));
            }
        }

        [JsonProperty(PropertyName = "school_name")]
        public string SchoolName
        {
            get { return _schoolName; }
            set
            {
                if (string.Equals(_schoolName, value, StringComparison.Ordinal)) return;
                _schoolName = value;
                OnPropertyChanged(nameof(SchoolName));
            }
        }

        [JsonProperty(PropertyName = "class_name")]
        public string ClassName
        {
            get { return _className; }
            set
            {
                if (string.Equals(_className, value, StringComparison.Ordinal)) return;
                _className = value;
                OnPropertyChanged(nameof(ClassName));
            }
        }

        [JsonProperty(PropertyName = "nums")]
        public int StudentCounts
        {
            get { return _studentCounts; }
            set
            {
                if (_studentCounts == value) return;
                _studentCounts = value;
                OnPropertyChanged(nameof(StudentCounts));
            }
        }

        /// <summary>
        /// The server value is turned into a bool by ServerBoolConvert rather than by the default
        /// bool reader.
        /// </summary>
        [JsonConverter(typeof(ServerBoolConvert))]
        [JsonProperty(PropertyName = "is_stop")]
        public bool IsStop
        {
            get { return _isStop; }
            set
            {
                if (_isStop == value) return;
                _isStop = value;
                OnPropertyChanged(nameof(IsStop));
            }
        }

        /// <summary>
        /// A JSON null for im_id is skipped, so the field keeps its current value, which is 0 on a
        /// new object.
        /// </summary>
        [JsonProperty(PropertyName = "im_id", NullValueHandling = NullValueHandling.Ignore)]
        public long ImId
        {
            get { return _imId; }
            set
            {
                if (_imId == value) return;
                _imId = value;
                OnPropertyChanged(nameof(ImId));
            }
        }

        public long Points
        {
            get { return _points; }
            set
            {
                if (_points == value) return;
                _points = value;
                // PointsFormat is computed from _points, so bound views are told to read it again
                // whenever Points changes.
                OnPropertyChanged(nameof(PointsFormat));
                OnPropertyChanged(nameof(Points));
            }
        }

        public int Ranking
        {
            get { return _ranking; }
            set
            {
                if (_ranking == value) return;
                _ranking = value;
                OnPropertyChanged(nameof(Ranking));
            }
        }

        /// <summary>
        /// The pattern "###,###" prints nothing for zero, hence the explicit "0". For example,
        /// 1234567 becomes "1,234,567", with the group separator taken from the current culture.
        /// </summary>
        [JsonIgnore]
        public string PointsFormat => _points == 0 ? "0" : _points.ToString("###,###");

        private string _className = String.Empty;
        private string _position = String.Empty;
        private string _currentBook = String.Empty;

        [JsonProperty(PropertyName = "course_id")]
        public int CourseId
        {
            get { return _courseId; }
            set
            {
                if (_courseId == value) return;
                _courseId = value;
                // The cached name belongs to the old course, so the getter looks the new one up.
                _currentBook = String.Empty;
                OnPropertyChanged(nameof(CurrentBook));
                OnPropertyChanged(nameof(CourseId));
            }
        }

        [JsonIgnore]
        public string Position
        {
            get { return _position; }
            set
            {
                if (string.Equals(_position, value, StringComparison.Ordinal)) return;
                _position = value;
                OnPropertyChanged(nameof(Position));
            }
        }

        [JsonIgnore]
        public string CurrentBook
        {
            get
            {
                // Reading HomeworkCourseList starts a course load when the list is unset; until
                // that load finishes, this getter returns an empty string.
                if (HomeworkCourse.HomeworkCourseList == null)
                    return string.Empty;
                // The lookup runs only for a positive CourseId with no cached title; a CourseId of
                // 0 or less returns whatever _currentBook holds.
                if (CourseId > 0 && string.IsNullOrEmpty(_currentBook))
                {
                    var course = HomeworkCourse.HomeworkCourseList.FirstOrDefault(x => x.Id == CourseId);
                    // When the course is missing from the list, the server is asked and this call
                    // still returns the empty string; the answer arrives later through the setter,
                    // which raises the change.
                    if (course != null)
                        _currentBook = course.CourseName;
                    else
                        LoadCurrentBookName();
                }
                return _currentBook;
            }
            set
            {
                if (string.Equals(_currentBook, value, StringComparison.Ordinal))
                    return;
                _currentBook = value;
                OnPropertyChanged(nameof(CurrentBook));
            }
        }
        /// <summary>
        /// This method is async void, so the caller does not wait for it. An empty answer leaves
        /// _currentBook empty, so a later read of CurrentBook asks the server again.
        /// </summary>
        public async void LoadCurrentBookName() => CurrentBook = await HomeworkCourse.GetCourseName(CourseId);
    }
}
