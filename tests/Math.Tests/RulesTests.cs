/*
 * Checks the app's shared helpers one rule at a time; only the entry test starts the app, on a new
 * device, to set up Forms. Each theory pairs an input with the expected answer, so a changed rule
 * shows up as a failing row. The course test sets HomeworkCourse's static lists and clears them in
 * finally, because statics persist across the tests in the process.
 */
using System;
using System.Collections.Generic;
using Math.Shared;
using Math.Shared.Control;
using Math.Shared.Model;
using Math.Shared.Service;
using Math.Student;
using Newtonsoft.Json;
using Xamarin.Forms;
using Xunit;

namespace Math.Tests
{
    // The rules the account and answer jobs rest on: CommonConstant's checks and conversions,
    // ServerBoolConvert, ServerTimeToLocal and RadioBehavior's group rule; the answer box, the course names and
    // the radio converter.
    public class RulesTests
    {
        /// <summary>
        /// The two rows differ only in the leading digit, which isolates the starts-with-one rule.
        /// </summary>
        [Theory]
        [InlineData("13800000001", true)]
        [InlineData("23800000001", false)]
        public void CheckMobilephone_takes_eleven_digits_starting_with_one(string phone, bool ok)
            => Assert.Equal(ok, CommonConstant.CheckMobilephone(phone));

        /// <summary>
        /// The third row shows that an inner space is refused.
        /// </summary>
        [Theory]
        [InlineData("张小明", true)]
        [InlineData("a", false)]
        [InlineData("张 明", false)]
        public void CheckName_takes_two_to_fifteen_letters_digits_or_hanzi(string name, bool ok)
            => Assert.Equal(ok, CommonConstant.CheckName(name));

        /// <summary>
        /// abc12 is one character short of six, and abc-123 has the length but contains a hyphen.
        /// </summary>
        [Theory]
        [InlineData("abc123", true)]
        [InlineData("abc12", false)]
        [InlineData("abc-123", false)]
        public void CheckPasswordFormat_takes_six_to_twenty_letters_or_digits(string password, bool ok)
            => Assert.Equal(ok, CommonConstant.CheckPasswordFormat(password));

        [Fact]
        public void Base64_round_trips_text_and_serialises_objects_as_json()
        {
            // Text round-trips unchanged. An array cast to object is serialized to JSON first, so
            // decoding it gives "[1,2]".
            Assert.Equal("ONLY://q41", CommonConstant.DecodeBase64(CommonConstant.EncodeToBase64("ONLY://q41")));
            Assert.Equal("[1,2]", CommonConstant.DecodeBase64(CommonConstant.EncodeToBase64((object)new[] { 1, 2 })));
        }

        /// <summary>
        /// The rows cover parentheses, operator signs, π and a percent sign, and converting to
        /// LaTeX and back must give the input exactly.
        /// </summary>
        [Theory]
        [InlineData("(不会)")]
        [InlineData("3.5×2÷π")]
        [InlineData("50%")]
        public void LaTextToText_undoes_TextToLaTex(string text)
            => Assert.Equal(text, CommonConstant.LaTextToText(CommonConstant.TextToLaTex(text)));

        /// <summary>
        /// Flag routes its one property through ServerBoolConvert, so each row tests the converter
        /// through ordinary deserialization.
        /// </summary>
        class Flag
        {
            [JsonConverter(typeof(ServerBoolConvert))]
            public bool Value { get; set; }
        }

        /// <summary>
        /// The rows 1, quoted "false", bare true and null must give true, false, true and false.
        /// </summary>
        [Theory]
        [InlineData("1", true)]
        [InlineData("\"false\"", false)]
        [InlineData("true", true)]
        [InlineData("null", false)]
        public void ServerBoolConvert_reads_numbers_strings_booleans_and_null(string json, bool value)
            => Assert.Equal(value, JsonConvert.DeserializeObject<Flag>("{\"Value\":" + json + "}").Value);

        [Fact]
        public void ServerTimeToLocal_takes_seconds_and_refuses_milliseconds()
        {
            // The value read as seconds must equal the UTC instant built here, shown in local
            // time; the same instant in milliseconds is out of range and throws.
            Assert.Equal(new DateTime(2020, 1, 1, 0, 0, 0, DateTimeKind.Utc).ToLocalTime(), 1577836800L.ServerTimeToLocal());
            Assert.Throws<ArgumentOutOfRangeException>(() => 1577836800000L.ServerTimeToLocal());
        }

        [Fact]
        public void RadioBehavior_checking_one_unchecks_the_rest_of_its_group_only()
        {
            // Each behavior is attached to its own view, so the group rule has to work across
            // views by group name alone.
            RadioBehavior Attach(string group)
            {
                var radio = new RadioBehavior { GroupName = group };
                new ContentView().Behaviors.Add(radio);
                return radio;
            }
            RadioBehavior a = Attach("g"), b = Attach("g"), other = Attach("h");
            object uncheckedSender = null;
            a.Unchecked += (s, e) => uncheckedSender = s;
            a.IsChecked = true;
            other.IsChecked = true;
            // Checking b in group g unchecks a but leaves the radio in group h checked, and
            // Unchecked is raised with the view, not the behavior, as sender.
            b.IsChecked = true;
            Assert.False(a.IsChecked);
            Assert.True(other.IsChecked);
            Assert.IsType<ContentView>(uncheckedSender);
        }

        [Fact]
        public void CustomInputEntry_shows_only_the_latest_value_set_from_outside()
        {
            // The control needs Forms set up, as the app's start does it.
            AppHarness.NewDevice();
            AppHarness.Launch();
            AppHarness.Idle();
            var entry = AppHarness.Ui(() => new CustomInputEntry());
            // With two values set from outside, typing 7 appends to the latest one only, giving
            // 0.\dot{6}\dot{7}; below, setting 5 after a fraction and typing 6 gives 56.
            entry.Result = "0.\\dot{3}";
            entry.Result = "0.\\dot{6}";
            entry.AddText("7");
            Assert.Equal("0.\\dot{6}\\dot{7}", entry.Result);
            entry.Result = "1\\frac{2}{3}";
            entry.Result = "5";
            entry.AddText("6");
            Assert.Equal("56", entry.Result);
        }

        [Fact]
        public void Course_names_follow_the_course_id_and_wait_for_the_course_lists()
        {
            // The finally block resets all three static lists to null so other tests start without
            // them.
            try
            {
                // CurrentBook follows CourseId, giving the matching course's name as the id
                // changes from 1 to 2.
                HomeworkCourse.HomeworkCourseList = new List<HomeworkCourse> { new HomeworkCourse(1, 1, "数学一", 0, 1), new HomeworkCourse(2, 1, "数学二", 0, 2) };
                var info = new ClassInfo { CourseId = 1 };
                Assert.Equal("数学一", info.CurrentBook);
                info.CourseId = 2;
                Assert.Equal("数学二", info.CurrentBook);

                HomeworkCourse.CourseTypeList = new List<HomeworkCourseType>();
                HomeworkCourse.CourseSubTypeList = new List<HomeworkCourseSubType>();
                // With empty type lists the course falls back to its own name; once matching type
                // and subtype entries are added, ToString gives the subtype's name.
                var course = HomeworkCourse.HomeworkCourseList[1];
                Assert.Equal("数学二", course.ToString());
                HomeworkCourse.CourseTypeList.Add(new HomeworkCourseType(1, "数学", 0));
                HomeworkCourse.CourseSubTypeList.Add(new HomeworkCourseSubType(2, "二", 0));
                Assert.Equal("二", course.ToString());
            }
            finally
            {
                (HomeworkCourse.HomeworkCourseList, HomeworkCourse.CourseTypeList, HomeworkCourse.CourseSubTypeList) = (null, null, null);
            }
        }

        [Fact]
        public void IntToBoolWithParameterConverter_writes_back_the_index_only_when_checked()
        {
            var converter = new IntToBoolWithParameterConverter();
            // A checked value gives back the parameter "2", while an unchecked one gives
            // Binding.DoNothing, which leaves the bound index alone.
            Assert.Equal("2", converter.ConvertBack(true, typeof(int), "2", null));
            Assert.Same(Binding.DoNothing, converter.ConvertBack(false, typeof(int), "2", null));
        }
    }
}
