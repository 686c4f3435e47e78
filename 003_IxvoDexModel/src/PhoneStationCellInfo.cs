/*
 * Defines two data-contract classes that describe a cell with keys, coordinates and an address:
 * CellInfo is keyed by Lac and CellId and carries an MNC string, while CDMAInfo adds Sid and has
 * no MNC. Every value is nullable, so any field can be left unset.
 */
using System.Runtime.Serialization;

namespace IxvoDex.Model
{
    /// <summary>
    /// Each DataMember property serializes under its own name; the class has no logic or validation
    /// of its own.
    /// </summary>
    [DataContract]
    public class CellInfo
    {
        [DataMember]
        public int? Lac { get; set; }

        [DataMember]
        public int? CellId { get; set; }

        [DataMember]
        public double? Lng { get; set; }

        [DataMember]
        public double? Lat { get; set; }

        [DataMember]
        public double? BaiDuLng { get; set; }

        [DataMember]
        public double? BaiDuLat { get; set; }

        [DataMember]
        public string Address { get; set; }

        [DataMember]
        public string MNC { get; set; }
    }

    /// <summary>
    /// Has the same coordinate and address fields as CellInfo, with Sid as a third integer key next
    /// to Lac and CellId.
    /// </summary>
    [DataContract]
    public class CDMAInfo
    {
        [DataMember]
        public int? Lac { get; set; }

        [DataMember]
        public int? CellId { get; set; }

        [DataMember]
        public int? Sid { get; set; }
        
        [DataMember]
        public double? Lng { get; set; }

        [DataMember]
        public double? Lat { get; set; }

        [DataMember]
        public double? BaiDuLng { get; set; }

        [DataMember]
        public double? BaiDuLat { get; set; }
        
        [DataMember]
        public string Address { get; set; }
    }
}
