/*
 * Describes one purchasable item read from server JSON; most properties map by their own names and
 * three by snake_case names. IsSuit goes through ServerBoolConvert, and a null is_suit leaves it
 * false.
 */
using Math.Shared.Service;
using Newtonsoft.Json;
using System;

namespace Math.Shared.Model
{
    public class GoodsItem
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string Code { get; set; }

        [JsonProperty(PropertyName = "item_name")]
        public string ItemName { get; set; }

        public double Price { get; set; }

        public double Discount { get; set; }

        [JsonProperty(PropertyName = "valid_time")]
        public int ValidTime { get; set; }

        [JsonProperty(PropertyName = "is_suit", NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(ServerBoolConvert))]
        public bool IsSuit { get; set; }
    }
}
