/*
 * Generic key and value pair marked as a data contract, so DataContractJsonSerializer writes both
 * Key and Value; the parameterless constructor leaves both at their defaults.
 */
using System.Runtime.Serialization;

namespace IxvoDex.Common {
    /// <summary>
    /// 键值对
    /// </summary>
    /// <typeparam name="TKey"></typeparam>
    /// <typeparam name="TValue"></typeparam>
    [DataContract]
    public class KeyValueObj<TKey, TValue> {
        [DataMember]
        public TKey Key { get; set; }
        [DataMember]
        public TValue Value { get; set; }

        public KeyValueObj() { }
        public KeyValueObj(TKey key, TValue value) {
            this.Key = key;
            this.Value = value;
        }
    }
}
