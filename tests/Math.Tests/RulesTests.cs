using System;
using Math.Shared;
using Math.Shared.Model;
using Math.Shared.Service;
using Newtonsoft.Json;
using Xamarin.Forms;
using Xunit;

namespace Math.Tests
{
    // The rules the account and answer jobs rest on: CommonConstant's checks and conversions,
    // ServerBoolConvert, ServerTimeToLocal and RadioBehavior's group rule.
    public class RulesTests
    {
        [Theory]
        [InlineData("13800000001", true)]
        [InlineData("23800000001", false)]
        public void CheckMobilephone_takes_eleven_digits_starting_with_one(string phone, bool ok)
            => Assert.Equal(ok, CommonConstant.CheckMobilephone(phone));

        [Theory]
        [InlineData("张小明", true)]
        [InlineData("a", false)]
        [InlineData("张 明", false)]
        public void CheckName_takes_two_to_fifteen_letters_digits_or_hanzi(string name, bool ok)
            => Assert.Equal(ok, CommonConstant.CheckName(name));

        [Theory]
        [InlineData("abc123", true)]
        [InlineData("abc12", false)]
        [InlineData("abc-123", false)]
        public void CheckPasswordFormat_takes_six_to_twenty_letters_or_digits(string password, bool ok)
            => Assert.Equal(ok, CommonConstant.CheckPasswordFormat(password));

        [Fact]
        public void Base64_round_trips_text_and_serialises_objects_as_json()
        {
            Assert.Equal("ONLY://q41", CommonConstant.DecodeBase64(CommonConstant.EncodeToBase64("ONLY://q41")));
            Assert.Equal("[1,2]", CommonConstant.DecodeBase64(CommonConstant.EncodeToBase64((object)new[] { 1, 2 })));
        }

        [Theory]
        [InlineData("(不会)")]
        [InlineData("3.5×2÷π")]
        [InlineData("50%")]
        public void LaTextToText_undoes_TextToLaTex(string text)
            => Assert.Equal(text, CommonConstant.LaTextToText(CommonConstant.TextToLaTex(text)));

        class Flag
        {
            [JsonConverter(typeof(ServerBoolConvert))]
            public bool Value { get; set; }
        }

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
            Assert.Equal(new DateTime(2020, 1, 1, 0, 0, 0, DateTimeKind.Utc).ToLocalTime(), 1577836800L.ServerTimeToLocal());
            Assert.Throws<ArgumentOutOfRangeException>(() => 1577836800000L.ServerTimeToLocal());
        }

        [Fact]
        public void RadioBehavior_checking_one_unchecks_the_rest_of_its_group_only()
        {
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
            b.IsChecked = true;
            Assert.False(a.IsChecked);
            Assert.True(other.IsChecked);
            Assert.IsType<ContentView>(uncheckedSender);
        }
    }
}
