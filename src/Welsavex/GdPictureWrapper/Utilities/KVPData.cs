/*
 * Holds one key and value pair with optional key and value boxes, page number, confidence and
 * type. Its JSON form comes from the public properties. Under default settings Key and Value are
 * always written, while each optional member is left out when null. For example, a pair with Key
 * "Total", Value "12.50" and PageNumber 2 serializes as
 * {"Key":"Total","Value":"12.50","PageNumber":2}.
 */
using System;
using GdPicture14;
using Newtonsoft.Json;

namespace Welsavex.GdPictureWrapper.Utilities
{
    [Serializable]
    public class KVPData
    {
        /// <summary>
        /// The private fields carry [JsonIgnore], so only the properties below shape the JSON.
        /// </summary>
        [JsonIgnore]
        private string keyName;
        [JsonIgnore]
        private string valueName;
        [JsonIgnore]
        private BoundingBox keyBoundingBox = null;
        [JsonIgnore]
        private BoundingBox valueBoundingBox = null;
        [JsonIgnore]
        private int? pageNumber = null;
        [JsonIgnore]
        private float? confidence = null;
        [JsonIgnore]
        private DataType? type = null;
        public KVPData()
        {
        }
        /// <summary>
        /// A call with just two strings binds to this overload rather than the next one, because C#
        /// prefers the candidate that needs no default arguments. Both overloads leave the other
        /// members null.
        /// </summary>
        public KVPData(string keyName, string valueName)
        {
            this.Key = keyName;
            this.Value = valueName;
        }
        public KVPData(string keyName, string valueName, BoundingBox keyBoundingBox = null, BoundingBox valueBoundingBox = null, int? pageNumber = null, float? confidence = null, DataType? type = null)
        {
            this.Key = keyName;
            this.Value = valueName;
            this.KeyBoundingBox = keyBoundingBox;
            this.ValueBoundingBox = valueBoundingBox;
            this.PageNumber = pageNumber;
            this.Confidence = confidence;
            this.Type = type;
        }
        public string Key
        {
            get
            {
                return this.keyName;
            }
            set
            {
                this.keyName = value;
            }
        }
        public string Value
        {
            get
            {
                return this.valueName;
            }
            set
            {
                this.valueName = value;
            }
        }
        /// <summary>
        /// The boxes rely on NullValueHandling.Ignore alone to drop a null box.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public BoundingBox KeyBoundingBox
        {
            get
            {
                return this.keyBoundingBox;
            }
            set
            {
                this.keyBoundingBox = value;
            }
        }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public BoundingBox ValueBoundingBox
        {
            get
            {
                return this.valueBoundingBox;
            }
            set
            {
                this.valueBoundingBox = value;
            }
        }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? PageNumber
        {
            get
            {
                return this.pageNumber;
            }
            set
            {
                this.pageNumber = value;
            }
        }
        /// <summary>
        /// Json.NET calls ShouldSerializePageNumber when deciding whether to write PageNumber, so
        /// the member is skipped when it has no value even under settings that include nulls.
        /// Confidence and Type follow the same pattern.
        /// </summary>
        public bool ShouldSerializePageNumber()
        {
            return PageNumber.HasValue;
        }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public float? Confidence
        {
            get
            {
                return this.confidence;
            }
            set
            {
                this.confidence = value;
            }
        }
        public bool ShouldSerializeConfidence()
        {
            return Confidence.HasValue;
        }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DataType? Type
        {
            get
            {
                return this.type;
            }
            set
            {
                this.type = value;
            }
        }
        public bool ShouldSerializeType()
        {
            return Type.HasValue;
        }
    }
}
