/*
 * A plain data-contract record of one person: identity, address, contact, work and profile values,
 * all held as strings. It does not derive from DtoBase. It has no change notification, no
 * validation attributes and no constructor that loads a row, so callers fill it one property at a
 * time or by deserialization. Some properties carry a DisplayName caption and the rest have none.
 * Because every value is a string, no parsing, trimming or format check takes place.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace IxvoDex.Model
{
    /// <summary>
    /// DataContract serialization is opt-in. Only members marked DataMember are written, which here
    /// means every public property and none of the private backing fields.
    /// </summary>
    [DataContract]
    public class OpenRoom
    {
        /// <summary>
        /// 个人姓名
        /// </summary>
        private string _Name;
        /// <summary>
        /// 个人唯一标识(身份证号码或者注册号)
        /// </summary>
        private string _CardNo;
        /// <summary>
        /// 个人描述(),普通人群,特殊人群,婚育证件...
        /// </summary>
        private string _Descriot;
        /// <summary>
        /// 可记录节选证件类型(基本为身份证或者其他)
        /// </summary>
        private string _CtfTp;
        /// <summary>
        /// 可记录节选证件号码(基本为身份证或者其他)
        /// </summary>
        private string _CtfId;
        /// <summary>
        /// 可记录节选性别
        /// </summary>
        private string _Gender;
        /// <summary>
        /// 个人生日
        /// </summary>
        private string _Birthday;
        /// <summary>
        /// 个人地址
        /// </summary>
        private string _Address;
        /// <summary>
        /// 地区邮政编码
        /// </summary>
        private string _Zip;
        /// <summary>
        /// 地区拼音简码
        /// </summary>
        private string _Dirty;
        /// <summary>
        /// 个人地址字段,可记录身份证对应地址,省份
        /// </summary>
        private string _District1;
        /// <summary>
        /// 个人地址字段,可记录身份证对应地址,城市
        /// </summary>
        private string _District2;
        /// <summary>
        /// 个人地址字段,可记录身份证对应地址,区县
        /// </summary>
        private string _District3;
        /// <summary>
        /// 个人地址字段,可记录身份证对应地址,街道
        /// </summary>
        private string _District4;
        /// <summary>
        /// 个人地址字段,可记录身份证对应地址,小区
        /// </summary>
        private string _District5;
        /// <summary>
        /// 个人地址字段,可记录身份证对应地址,其他备用
        /// </summary>
        private string _District6;
        /// <summary>
        /// 个人联系人姓
        /// </summary>
        private string _FirstNm;
        /// <summary>
        /// 个人联系人名字
        /// </summary>
        private string _LastNm;
        /// <summary>
        /// 个人联系人职务
        /// </summary>
        private string _Duty;
        /// <summary>
        /// 个人手机号码
        /// </summary>
        private string _Mobile;
        /// <summary>
        /// 个人固定电话
        /// </summary>
        private string _Tel;
        /// <summary>
        /// 个人传真
        /// </summary>
        private string _Fax;
        /// <summary>
        /// 个人电子邮件
        /// </summary>
        private string _EMail;
        /// <summary>
        /// 可记录节选国籍
        /// </summary>
        private string _Nation;
        /// <summary>
        /// 个人兴趣爱好
        /// </summary>
        private string _Taste;
        /// <summary>
        /// 个人受教育程度
        /// </summary>
        private string _Education;
        /// <summary>
        /// 工作单位
        /// </summary>
        private string _Company;
        /// <summary>
        /// 工作单位联系电话
        /// </summary>
        private string _CTel;
        /// <summary>
        /// 工作单位联系地址
        /// </summary>
        private string _CAddress;
        /// <summary>
        /// 工作单位地区邮政编码
        /// </summary>
        private string _CZip;
        /// <summary>
        /// 家庭成员
        /// </summary>
        private string _Family;
        /// <summary>
        /// 档案版本
        /// </summary>
        private string _Version;
        /// <summary>
        /// 记录唯一标识ID
        /// </summary>
        private string _id;

        /// <summary>
        /// 个人姓名
        /// </summary>
        [DataMember]
        [DisplayName("姓名")]
        public string Name
        {
            // The value comes back exactly as it was stored, with no trimming; it is null until
            // first set.
            get
            {
                return _Name;
            }
            set
            {
                // A plain assignment: unlike the DtoBase-derived types, no change event is raised,
                // and nothing notices the new value.
                _Name = value;
            }
        }
        /// <summary>
        /// 个人唯一标识(身份证号码或者注册号)
        /// </summary>
        [DataMember]
        public string CardNo
        {
            // CardNo has no DisplayName, so a TypeDescriptor lookup reports the property name
            // itself as its caption.
            get
            {
                return _CardNo;
            }
            set
            {
                // No format or length is enforced; any string, empty or null included, is kept.
                _CardNo = value;
            }
        }
        /// <summary>
        /// 个人描述(),普通人群,特殊人群,婚育证件...
        /// </summary>
        [DataMember]
        public string Descriot
        {
            // Descriot is used as it stands; the text is stored without any check against a fixed
            // set of values.
            get
            {
                return _Descriot;
            }
            set
            {
                _Descriot = value;
            }
        }
        /// <summary>
        /// 可记录节选证件类型(基本为身份证或者其他)
        /// </summary>
        [DataMember]
        public string CtfTp
        {
            get
            {
                return _CtfTp;
            }
            set
            {
                // CtfTp and CtfId are separate strings, and nothing here ties one to the other.
                _CtfTp = value;
            }
        }
        /// <summary>
        /// 可记录节选证件号码(基本为身份证或者其他)
        /// </summary>
        [DataMember]
        [DisplayName("身份证号码")]
        public string CtfId
        {
            get
            {
                // CtfId is captioned 身份证号码, while CardNo holds a similar value without a caption.
                // The two are never compared or synchronized.
                return _CtfId;
            }
            set
            {
                _CtfId = value;
            }
        }
        /// <summary>
        /// 可记录节选性别
        /// </summary>
        [DataMember]
        [DisplayName("性别")]
        public string Gender
        {
            get
            {
                // Gender is free text, so different spellings of the same value are all accepted.
                return _Gender;
            }
            set
            {
                _Gender = value;
            }
        }
        /// <summary>
        /// 个人生日
        /// </summary>
        [DataMember]
        [DisplayName("出生日期")]
        public string Birthday
        {
            get
            {
                // Birthday is a string, so any text passes and no date is parsed or range-checked
                // here.
                return _Birthday;
            }
            set
            {
                _Birthday = value;
            }
        }
        /// <summary>
        /// 个人地址
        /// </summary>
        [DataMember]
        [DisplayName("地址")]
        public string Address
        {
            get
            {
                // Address is independent of District1 to District6; setting one never updates the
                // others.
                return _Address;
            }
            set
            {
                _Address = value;
            }
        }
        /// <summary>
        /// 地区邮政编码
        /// </summary>
        [DataMember]
        public string Zip
        {
            get
            {
                // Kept as a string, so leading zeros survive: "010020" stays "010020", whereas an
                // integer would become 10020.
                return _Zip;
            }
            set
            {
                _Zip = value;
            }
        }
        /// <summary>
        /// 地区拼音简码
        /// </summary>
        [DataMember]
        public string Dirty
        {
            get
            {
                // Dirty is stored as given, with no case conversion or length limit.
                return _Dirty;
            }
            set
            {
                _Dirty = value;
            }
        }
        /// <summary>
        /// 个人地址字段,可记录身份证对应地址,省份
        /// </summary>
        [DataMember]
        public string District1
        {
            get
            {
                // District1 through District6 are six independent slots. None of them is derived
                // from or checked against Address.
                return _District1;
            }
            set
            {
                _District1 = value;
            }
        }
        /// <summary>
        /// 个人地址字段,可记录身份证对应地址,城市
        /// </summary>
        [DataMember]
        public string District2
        {
            get
            {
                return _District2;
            }
            set
            {
                _District2 = value;
            }
        }
        /// <summary>
        /// 个人地址字段,可记录身份证对应地址,区县
        /// </summary>
        [DataMember]
        public string District3
        {
            get
            {
                return _District3;
            }
            set
            {
                _District3 = value;
            }
        }
        /// <summary>
        /// 个人地址字段,可记录身份证对应地址,街道
        /// </summary>
        [DataMember]
        public string District4
        {
            get
            {
                return _District4;
            }
            set
            {
                _District4 = value;
            }
        }
        /// <summary>
        /// 个人地址字段,可记录身份证对应地址,小区
        /// </summary>
        [DataMember]
        public string District5
        {
            get
            {
                return _District5;
            }
            set
            {
                _District5 = value;
            }
        }
        /// <summary>
        /// 个人地址字段,可记录身份证对应地址,其他备用
        /// </summary>
        [DataMember]
        public string District6
        {
            get
            {
                return _District6;
            }
            set
            {
                _District6 = value;
            }
        }
        /// <summary>
        /// 个人联系人姓
        /// </summary>
        [DataMember]
        [DisplayName("姓")]
        public string FirstNm
        {
            get
            {
                // FirstNm and LastNm are separate from Name, and nothing here joins them into Name
                // or splits Name into them.
                return _FirstNm;
            }
            set
            {
                _FirstNm = value;
            }
        }
        /// <summary>
        /// 个人联系人名字
        /// </summary>
        [DataMember]
        [DisplayName("名")]
        public string LastNm
        {
            get
            {
                return _LastNm;
            }
            set
            {
                _LastNm = value;
            }
        }
        /// <summary>
        /// 个人联系人职务
        /// </summary>
        [DataMember]
        public string Duty
        {
            get
            {
                // Duty has no caption and no validation.
                return _Duty;
            }
            set
            {
                _Duty = value;
            }
        }
        /// <summary>
        /// 个人手机号码
        /// </summary>
        [DataMember]
        [DisplayName("手机号码")]
        public string Mobile
        {
            get
            {
                // Mobile, Tel and Fax are stored as text, so a leading plus sign, spaces and
                // leading zeros are preserved.
                return _Mobile;
            }
            set
            {
                _Mobile = value;
            }
        }
        /// <summary>
        /// 个人固定电话
        /// </summary>
        [DataMember]
        [DisplayName("固定电话")]
        public string Tel
        {
            get
            {
                return _Tel;
            }
            set
            {
                _Tel = value;
            }
        }
        /// <summary>
        /// 个人传真
        /// </summary>
        [DataMember]
        public string Fax
        {
            get
            {
                return _Fax;
            }
            set
            {
                _Fax = value;
            }
        }
        /// <summary>
        /// 个人电子邮件
        /// </summary>
        [DataMember]
        [DisplayName("Email地址")]
        public string EMail
        {
            get
            {
                // EMail is not checked for address syntax; any string is accepted.
                return _EMail;
            }
            set
            {
                _EMail = value;
            }
        }
        /// <summary>
        /// 可记录节选国籍
        /// </summary>
        [DataMember]
        public string Nation
        {
            get
            {
                // Nation is free text with no fixed list of values.
                return _Nation;
            }
            set
            {
                _Nation = value;
            }
        }
        /// <summary>
        /// 个人兴趣爱好
        /// </summary>
        [DataMember]
        [DisplayName("兴趣爱好")]
        public string Taste
        {
            get
            {
                // Taste may hold any length of text; nothing limits it.
                return _Taste;
            }
            set
            {
                _Taste = value;
            }
        }
        /// <summary>
        /// 个人受教育程度
        /// </summary>
        [DataMember]
        public string Education
        {
            get
            {
                return _Education;
            }
            set
            {
                _Education = value;
            }
        }
        /// <summary>
        /// 工作单位
        /// </summary>
        [DataMember]
        [DisplayName("公司")]
        public string Company
        {
            get
            {
                // Company and the work fields that follow (CTel, CAddress, CZip) are independent
                // of the personal contact fields.
                return _Company;
            }
            set
            {
                _Company = value;
            }
        }
        /// <summary>
        /// 工作单位联系电话
        /// </summary>
        [DataMember]
        public string CTel
        {
            get
            {
                return _CTel;
            }
            set
            {
                _CTel = value;
            }
        }
        /// <summary>
        /// 工作单位联系地址
        /// </summary>
        [DataMember]
        public string CAddress
        {
            get
            {
                return _CAddress;
            }
            set
            {
                _CAddress = value;
            }
        }
        /// <summary>
        /// 工作单位地区邮政编码
        /// </summary>
        [DataMember]
        public string CZip
        {
            get
            {
                // Like Zip, CZip is a string, so leading zeros are kept.
                return _CZip;
            }
            set
            {
                _CZip = value;
            }
        }
        /// <summary>
        /// 家庭成员
        /// </summary>
        [DataMember]
        public string Family
        {
            get
            {
                // Family is a single string. Any structure inside it is left to the caller.
                return _Family;
            }
            set
            {
                _Family = value;
            }
        }
        /// <summary>
        /// 档案版本
        /// </summary>
        [DataMember]
        public string Version
        {
            get
            {
                // Version is text, so any ordering of versions must be done by the caller.
                return _Version;
            }
            set
            {
                _Version = value;
            }
        }
        /// <summary>
        /// 记录唯一标识ID
        /// </summary>
        [DataMember]
        public string id
        {
            get
            {
                // The serialized member name comes from the property name "id", which is
                // lowercase. It therefore differs from "Id" used by the other model types in any
                // case-sensitive match.
                return _id;
            }
            set
            {
                _id = value;
            }
        }
    }
}
