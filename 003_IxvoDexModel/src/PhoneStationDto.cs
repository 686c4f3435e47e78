/*
 * Defines PhoneStationDto, a serializable station record holding identifier keys, three coordinate
 * pairs, region codes, version strings and audit fields, and PhoneStationConvertDto, which carries
 * only the keys and one coordinate pair. The full DTO is either built empty or filled from an
 * arbitrary row object, reading each value by name through the base class's GetConvertValue and
 * writing it through its property. Every property from Id through ModifyTime calls
 * OnPropertyChanged in its setter, and the properties after that store silently. DataAnnotations
 * attributes declare the required fields, string lengths and ranges that a validator checks.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace IxvoDex.Model
{
    /// <summary>
    /// Under DataContract only members marked DataMember are serialized, so the private backing
    /// fields stay out of the contract and each value travels under its property name.
    /// </summary>
    [DataContract]
    public class PhoneStationDto : DtoBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public PhoneStationDto()
        {

        }

        /// <summary>
        /// Copies each value out of drow by a hand-written key string into the matching property;
        /// the keys must stay in step with the source's names, because renaming a property does not
        /// change the key it reads.
        /// </summary>
        public PhoneStationDto(object drow)
        {
            // With a null drow nothing is read and every property keeps its null default, the same
            // result as the parameterless constructor.
            if (drow != null)
            {
                // Id, SrcFile, SrcDeptId and RssiTableId use the non-generic overload with a true
                // flag and then ToString, so they take the string form of whatever that call
                // returns instead of a typed read.
                Id = GetConvertValue(drow, "Id", true).ToString();
                // The generic reads target nullable types, which leaves room for a value the row
                // does not supply to arrive as null rather than as a default such as 0.
                Code = GetConvertValue<int?>(drow, "Code");
                Lac = GetConvertValue<int?>(drow, "Lac");
                CellId = GetConvertValue<int?>(drow, "CellId");
                Lng = GetConvertValue<double?>(drow, "Lng");
                Lat = GetConvertValue<double?>(drow, "Lat");
                Lng84 = GetConvertValue<double?>(drow, "Lng84");
                Lat84 = GetConvertValue<double?>(drow, "Lat84");
                BaiDuLng = GetConvertValue<double?>(drow, "BaiDuLng");
                BaiDuLat = GetConvertValue<double?>(drow, "BaiDuLat");
                ProvCode = GetConvertValue<int?>(drow, "ProvCode");
                CityCode = GetConvertValue<int?>(drow, "CityCode");
                Address = GetConvertValue<string>(drow, "Address");
                SigningMsg = GetConvertValue<string>(drow, "SigningMsg");
                MNO = GetConvertValue<string>(drow, "MNO");
                VersionNumber = GetConvertValue<string>(drow, "VersionNumber");
                RSSIVersionNumber = GetConvertValue<string>(drow, "RSSIVersionNumber");
                State = GetConvertValue<int?>(drow, "State");
                Creator = GetConvertValue<string>(drow, "Creator");
                CreateTime = GetConvertValue<DateTime?>(drow, "CreateTime");
                Modifier = GetConvertValue<string>(drow, "Modifier");
                ModifyTime = GetConvertValue<DateTime?>(drow, "ModifyTime");
                // Because every value goes through a property, the setters up to ModifyTime raise
                // OnPropertyChanged during construction, while RssiChangedTime and every property
                // after it do not.
                RssiChangedTime = GetConvertValue<DateTime?>(drow, "RssiChangedTime");                
                SrcFile = GetConvertValue(drow, "SrcFile", true).ToString();
                SrcDeptId = GetConvertValue(drow, "SrcDeptId", true).ToString();
                SignalType = GetConvertValue<int?>(drow, "SignalType");
                HasRssi = GetConvertValue<int?>(drow, "HasRssi");
                ProvName = GetConvertValue<string>(drow, "ProvName");
                CityName = GetConvertValue<string>(drow, "CityName");
                RssiTableId = GetConvertValue(drow, "RssiTableId", true).ToString();
                CreateType = GetConvertValue<int?>(drow, "CreateType");
                Sid = GetConvertValue<int?>(drow, "Sid");
            }
        }

        /// <summary>
        /// Each backing field starts explicitly as null, which for these reference and nullable
        /// types is also the default, so no property has a non-null starting value.
        /// </summary>
        private string id = null;
        /// <summary>
        /// ID
        /// </summary>
        [DataMember]
        [DisplayName("ID")]
        [Required]
        public string Id
        {
            get
            {
                return id;
            }
            // Setters in this group assign the field before calling OnPropertyChanged, so the
            // field already holds the new value when that call runs.
            set
            {
                id = value;
                // The name passed is a literal string, so it must be changed together with the
                // property name; nothing checks that the two match.
                OnPropertyChanged("Id");
            }
        }

        /// <summary>
        /// Required on a nullable int rejects only null, so any number, 0 included, passes
        /// validation.
        /// </summary>
        private int? code = null;
        /// <summary>
        /// 编码
        /// </summary>
        [Required]
        [DataMember]
        [DisplayName("编码")]
        public int? Code
        {
            get
            {
                return code;
            }
            set
            {
                code = value;
                OnPropertyChanged("Code");
            }
        }

        /// <summary>
        /// Lac, CellId and Code are the three required integer keys, and for each of them only null
        /// fails Required.
        /// </summary>
        private int? lac = null;
        /// <summary>
        /// Lac
        /// </summary>
        [DataMember]
        [DisplayName("Lac")]
        [Required]
        public int? Lac
        {
            get
            {
                return lac;
            }
            set
            {
                lac = value;
                OnPropertyChanged("Lac");
            }
        }

        private int? cellId = null;
        /// <summary>
        /// CellId
        /// </summary>
        [DataMember]
        [DisplayName("CellId")]
        [Required]
        public int? CellId
        {
            get
            {
                return cellId;
            }
            set
            {
                cellId = value;
                OnPropertyChanged("CellId");
            }
        }

        /// <summary>
        /// Lng/Lat, BaiDuLng/BaiDuLat and Lng84/Lat84 are three separate coordinate pairs kept side
        /// by side; nothing here converts between them or keeps one pair consistent with another.
        /// </summary>
        private double? lng = null;
        /// <summary>
        /// 经度
        /// </summary>
        [DataMember]
        [DisplayName("经度")]
        public double? Lng
        {
            get
            {
                return lng;
            }
            set
            {
                lng = value;
                OnPropertyChanged("Lng");
            }
        }

        private double? lat = null;
       
        /// <summary>
        /// 纬度
        /// </summary>
        [DataMember]
        [DisplayName("纬度")]
        public double? Lat
        {
            get
            {
                return lat;
            }
            set
            {
                lat = value;
                OnPropertyChanged("Lat");
            }
        }

        /// <summary>
        /// Set independently of Lng and Lat; the constructor fills it from its own BaiDuLng key.
        /// </summary>
        private double? baiDuLng = null;
        /// <summary>
        /// 百度经度
        /// </summary>
        [DataMember]
        [DisplayName("百度经度")]
        public double? BaiDuLng
        {
            get
            {
                return baiDuLng;
            }
            set
            {
                baiDuLng = value;
                OnPropertyChanged("BaiDuLng");
            }
        }

        private double? baiDuLat = null;
        /// <summary>
        /// 百度纬度
        /// </summary>
        [DataMember]
        [DisplayName("百度纬度")]
        public double? BaiDuLat
        {
            get
            {
                return baiDuLat;
            }
            set
            {
                baiDuLat = value;
                OnPropertyChanged("BaiDuLat");
            }
        }

        /// <summary>
        /// The literal 9999999999 does not fit in int, so the Range arguments bind to the double
        /// constructor, and the upper bound never limits an int: any non-negative value passes and
        /// only a negative one fails. A null passes Range and is caught only by Required.
        /// </summary>
        private int? provCode = null;
        /// <summary>
        /// 省份
        /// </summary>
        [Range(0, 9999999999)]
        [DataMember]
        [DisplayName("省份")]
        [Required]
        public int? ProvCode
        {
            get
            {
                return provCode;
            }
            set
            {
                provCode = value;
                OnPropertyChanged("ProvCode");
            }
        }

        /// <summary>
        /// Uses the same Range bounds and Required rule as ProvCode.
        /// </summary>
        private int? cityCode = null;
        /// <summary>
        /// 城市
        /// </summary>
        [Range(0, 9999999999)]
        [DataMember]
        [DisplayName("城市")]
        [Required]
        public int? CityCode
        {
            get
            {
                return cityCode;
            }
            set
            {
                cityCode = value;
                OnPropertyChanged("CityCode");
            }
        }

        /// <summary>
        /// StringLength(255) rejects 256 or more characters during validation; a null Address
        /// passes, because the property is not Required.
        /// </summary>
        private string address = null;
        /// <summary>
        /// 地址
        /// </summary>
        [StringLength(255)]
        [DataMember]
        [DisplayName("地址")]
        public string Address
        {
            get
            {
                return address;
            }
            set
            {
                address = value;
                OnPropertyChanged("Address");
            }
        }

        private int? stationChangedFlag = null;
        private int? rSSIChangedFlag = null;

        /// <summary>
        /// Carries the same 255-character limit as Address and is also optional.
        /// </summary>
        private string signingMsg = null;
        /// <summary>
        /// 签名信息
        /// </summary>
        [StringLength(255)]
        [DataMember]
        [DisplayName("签名信息")]
        public string SigningMsg
        {
            get
            {
                return signingMsg;
            }
            set
            {
                signingMsg = value;
                OnPropertyChanged("SigningMsg");
            }
        }

        /// <summary>
        /// MNO, VersionNumber and RSSIVersionNumber are each limited to 10 characters and may be
        /// null.
        /// </summary>
        private string mNO = null;
        /// <summary>
        /// 运营商
        /// </summary>
        [StringLength(10)]
        [DataMember]
        [DisplayName("运营商")]
        public string MNO
        {
            get
            {
                return mNO;
            }
            set
            {
                mNO = value;
                OnPropertyChanged("MNO");
            }
        }

        private string versionNumber = null;
        /// <summary>
        /// 版本号
        /// </summary>
        [StringLength(10)]
        [DataMember]
        [DisplayName("版本号")]
        public string VersionNumber
        {
            get
            {
                return versionNumber;
            }
            set
            {
                versionNumber = value;
                OnPropertyChanged("VersionNumber");
            }
        }

        private string rSSIVersionNumber = null;
        /// <summary>
        /// 场强版本
        /// </summary>
        [StringLength(10)]
        [DataMember]
        [DisplayName("场强版本")]
        public string RSSIVersionNumber
        {
            get
            {
                return rSSIVersionNumber;
            }
            set
            {
                rSSIVersionNumber = value;
                OnPropertyChanged("RSSIVersionNumber");
            }
        }

        /// <summary>
        /// State is an optional int with no range, so validation accepts any value, including null.
        /// </summary>
        private int? state = null;
        /// <summary>
        /// 状态
        /// </summary>
        [DataMember]
        [DisplayName("状态")]
        public int? State
        {
            get
            {
                return state;
            }
            set
            {
                state = value;
                OnPropertyChanged("State");
            }
        }

        /// <summary>
        /// Creator combines Required with StringLength(10): null, an empty string or a
        /// whitespace-only string fails Required, and 11 or more characters fail the length check.
        /// </summary>
        private string creator = null;
        /// <summary>
        /// 创建人
        /// </summary>
        [StringLength(10)]
        [DataMember]
        [DisplayName("创建人")]
        [Required]
        public string Creator
        {
            get
            {
                return creator;
            }
            set
            {
                creator = value;
                OnPropertyChanged("Creator");
            }
        }

        /// <summary>
        /// CreateTime is Required, so a null value fails validation.
        /// </summary>
        private DateTime? createTime = null;
        /// <summary>
        /// 创建时间
        /// </summary>
        [Required]
        [DataMember]
        [DisplayName("创建时间")]
        public DateTime? CreateTime
        {
            get
            {
                return createTime;
            }
            set
            {
                createTime = value;
                OnPropertyChanged("CreateTime");
            }
        }

        /// <summary>
        /// Modifier and ModifyTime are Required in the same way as the creation pair, so a record
        /// that was never edited still needs both set before it validates.
        /// </summary>
        private string modifier = null;
        /// <summary>
        /// 修改人
        /// </summary>
        [StringLength(10)]
        [Required]
        [DataMember]
        [DisplayName("修改人")]
        public string Modifier
        {
            get
            {
                return modifier;
            }
            set
            {
                modifier = value;
                OnPropertyChanged("Modifier");
            }
        }

        private DateTime? modifyTime = null;
        /// <summary>
        /// 修改时间
        /// </summary>
        [Required]
        [DataMember]
        [DisplayName("修改时间")]
        public DateTime? ModifyTime
        {
            get
            {
                return modifyTime;
            }
            set
            {
                modifyTime = value;
                OnPropertyChanged("ModifyTime");
            }
        }

        /// <summary>
        /// From here on the setters only store the value and make no OnPropertyChanged call, so
        /// nothing is notified when RssiChangedTime or any later property changes.
        /// </summary>
        private DateTime? rssiChangedTime = null;
        /// <summary>
        /// 场强更新时间
        /// </summary>
        [DataMember]
        [DisplayName("场强更新时间")]        
        public DateTime? RssiChangedTime
        {
            get
            {
                return rssiChangedTime;
            }
            set
            {
                rssiChangedTime = value;
            }
        }

        /// <summary>
        /// SrcFile is optional; the constructor fills it from the ToString of its key's value
        /// rather than from a typed read.
        /// </summary>
        private string srcFile = null;
        /// <summary>
        /// 导入来源文件
        /// </summary>
        [DataMember]
        [DisplayName("导入来源文件")]
        public string SrcFile
        {
            get
            {
                return srcFile;
            }
            set
            {
                srcFile = value;
            }
        }

        /// <summary>
        /// SignalType, HasRssi and CreateType are plain nullable ints with no validation
        /// attributes.
        /// </summary>
        private int? signalType = null;

        [DataMember]
        [DisplayName("信号类型")]
        public int? SignalType
        {
            get
            {
                return signalType;
            }
            set
            {
                signalType = value;
            }
        }

        /// <summary>
        /// ProvName and CityName sit alongside ProvCode and CityCode, but nothing here derives a
        /// name from a code or the reverse, and neither name has a DisplayName.
        /// </summary>
        private string provName = null;

        [DataMember]
        public string ProvName
        {
            get
            {
                return provName;
            }
            set
            {
                provName = value;
            }
        }

        private string cityName = null;

        [DataMember]
        public string CityName
        {
            get
            {
                return cityName;
            }
            set
            {
                cityName = value;
            }
        }

        /// <summary>
        /// These two backing fields have no explicit null initializer; that changes nothing, since
        /// a double? field already defaults to null.
        /// </summary>
        private double? lng84;

        /// <summary>
        /// The DisplayName labels this pair as WGS84 coordinates, held separately from Lng/Lat and
        /// the BaiDu pair.
        /// </summary>
        [DataMember]
        [DisplayName("wgs84经度")]
        public double? Lng84
        {
            get
            {
                return lng84;
            }
            set
            {
                lng84 = value;
            }
        }

        private double? lat84;
        [DataMember]
        [DisplayName("wgs84纬度")]
        public double? Lat84
        {
            get
            {
                return lat84;
            }
            set
            {
                lat84 = value;
            }
        }

        /// <summary>
        /// Held as a string, and filled by the constructor through ToString, as Id is.
        /// </summary>
        private string srcDeptId = null;
        [DataMember]
        public string SrcDeptId
        {
            get
            {
                return srcDeptId;
            }
            set
            {
                srcDeptId = value;
            }
        }

        /// <summary>
        /// HasRssi is an int? rather than a bool, so it can hold null or any integer; nothing here
        /// restricts it to 0 or 1.
        /// </summary>
        private int? hasRssi = null;
        [DataMember]
        public int? HasRssi
        {
            get
            {
                return hasRssi;
            }
            set
            {
                hasRssi = value;
            }
        }

        /// <summary>
        /// Held as a string, and filled by the constructor through ToString, as Id is.
        /// </summary>
        private string rssiTableId = null;

        [DataMember]
        public string RssiTableId
        {
            get
            {
                return rssiTableId;
            }
            set
            {
                rssiTableId = value;
            }
        }

        private int? createType= null;
        [DataMember]
        public int? CreateType
        {
            get
            {
                return createType;
            }
            set
            {
                createType = value;
            }
        }

        /// <summary>
        /// Sid has a DisplayName but no validation attribute; the constructor reads it last, after
        /// CreateType.
        /// </summary>
        private int? sid = null;
        [DataMember]
        [DisplayName("Sid")]
        public int? Sid
        {
            get
            {
                return sid;
            }
            set
            {
                sid = value;
            }
        }

    }

    /// <summary>
    /// Carries only Id, Code, Lac, CellId, Lng and Lat, with the same validation attributes and
    /// change notifications as in PhoneStationDto. It has only the implicit parameterless
    /// constructor, so callers fill it by setting properties rather than from a row object.
    /// </summary>
    [DataContract]
    public class PhoneStationConvertDto : DtoBase
    {
        /// <summary>
        /// ID
        /// </summary>
        [DataMember]
        [DisplayName("ID")]
        [Required]
        public string Id
        {
            // These properties read fields declared at the end of the class; C# allows a member to
            // be used before its declaration.
            get
            {
                return id;
            }
            set
            {
                id = value;
                OnPropertyChanged("Id");
            }
        }
        /// <summary>
        /// 编码
        /// </summary>
        [Required]
        [DataMember]
        [DisplayName("编码")]
        public int? Code
        {
            get
            {
                return code;
            }
            set
            {
                code = value;
                OnPropertyChanged("Code");
            }
        }
        /// <summary>
        /// Lac
        /// </summary>
        [DataMember]
        [DisplayName("Lac")]
        [Required]
        public int? Lac
        {
            get
            {
                return lac;
            }
            set
            {
                lac = value;
                OnPropertyChanged("Lac");
            }
        }
        /// <summary>
        /// cellId
        /// </summary>
        [DataMember]
        [DisplayName("CellId")]
        [Required]
        public int? CellId
        {
            get
            {
                return cellId;
            }
            set
            {
                cellId = value;
                OnPropertyChanged("CellId");
            }
        }

        /// <summary>
        /// 经度
        /// </summary>
        [DataMember]
        [DisplayName("经度")]
        public double? Lng
        {
            // Holds a single coordinate pair; no BaiDu or WGS84 property is exposed here.
            get
            {
                return lng;
            }
            set
            {
                lng = value;
                OnPropertyChanged("Lng");
            }
        }
       /// <summary>
       /// 维度
       /// </summary>
        [DataMember]
        [DisplayName("维度")]
        public double? Lat
        {
            // Setting Lat raises OnPropertyChanged("Lat") just as Lng does.
            get
            {
                return lat;
            }
            set
            {
                lat = value;
                OnPropertyChanged("Lat");
            }
        }

        /// <summary>
        /// The first six fields back the properties above, and each starts as null.
        /// </summary>
        private string id = null;
        private int? code = null;
        private int? lac = null;
        private int? cellId = null;
        private double? lng = null;
        private double? lat = null;       
        private double? baiDuLng = null;
        private double? baiDuLat = null;
           
    }
}
