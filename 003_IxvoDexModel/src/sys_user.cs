/*
 * A plain data-contract record of an administrator account. It does not derive from DtoBase, so it
 * has no change notification, row loading or validation. Every property is a string marked
 * DataMember, so serialization writes all of them, Password and Password2 included. Values are
 * stored and returned exactly as assigned, with no trimming, hashing or comparison.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace IxvoDex.Model
{
    /// <summary>
    /// 管理员
    /// </summary>
    [DataContract]
    public class sys_user
    {
        #region Field
        /// <summary>
        /// Every backing field starts as null, so a new object reports null for each property until
        /// that property is set.
        /// </summary>
        private string _Id = null;

        #endregion
        /// <summary>
        /// 记录标识
        /// </summary>
        [DataMember]
        [DisplayName("标识")]
        public string Id
        {
            get
            {
                return _Id;
            }
            set
            {
                _Id = value;
            }
        }
        private string _UserName = null;
        /// <summary>
        /// 姓名
        /// </summary>
        [DataMember]
        [DisplayName("姓名")]
        public string UserName
        {
            get
            {
                return _UserName;
            }
            set
            {
                _UserName = value;
            }
        }
        /// <summary>
        /// Account carries no uniqueness or format rule in this class.
        /// </summary>
        private string _Account = null;
        /// <summary>
        /// 登入账号
        /// </summary>
        [DataMember]
        [DisplayName("登录账号")]
        public string Account
        {
            get
            {
                return _Account;
            }
            set
            {
                _Account = value;
            }
        }

        /// <summary>
        /// Password is a DataMember, so its text goes into the serialized form unchanged; this
        /// class applies no transformation to it.
        /// </summary>
        private string _Password = null;
        /// <summary>
        /// 密码
        /// </summary>
        [DataMember]
        [DisplayName("密码")]
        public string Password
        {
            get
            {
                return _Password;
            }
            set
            {
                _Password = value;
            }
        }
        /// <summary>
        /// Password2 is stored apart from Password. Nothing here checks that the two match; that is
        /// up to the caller.
        /// </summary>
        private string _Password2 = null;
        /// <summary>
        /// 重复密码
        /// </summary>
        [DataMember]
        [DisplayName("重复密码")]
        public string Password2
        {
            get
            {
                return _Password2;
            }
            set
            {
                _Password2 = value;
            }
        }
        /// <summary>
        /// QQ is kept as text, so no numeric range is checked.
        /// </summary>
        private string _QQ = null;
        /// <summary>
        /// QQ
        /// </summary>
        [DataMember]
        [DisplayName("QQ号码")]
        public string QQ
        {
            get
            {
                return _QQ;
            }
            set
            {
                _QQ = value;
            }
        }

        private string _Phone = null;
        /// <summary>
        /// 电话
        /// </summary>
        [DataMember]
        [DisplayName("电话")]
        public string Phone
        {
            get
            {
                return _Phone;
            }
            set
            {
                _Phone = value;
            }
        }
        /// <summary>
        /// Address is captioned 家乡 even though the property is named Address.
        /// </summary>
        private string _Address = null;
        /// <summary>
        /// 地址
        /// </summary>
        [DataMember]
        [DisplayName("家乡")]
        public string Address
        {
            get
            {
                return _Address;
            }
            set
            {
                _Address = value;
            }
        }

        /// <summary>
        /// NO is a string, so leading zeros and any trailing letter are kept exactly as entered.
        /// </summary>
        private string _NO = null;
        /// <summary>
        /// 身份证
        /// </summary>
        [DataMember]
        [DisplayName("身份证")]
        public string NO
        {
            get
            {
                return _NO;
            }
            set
            {
                _NO = value;
            }
        }
        /// <summary>
        /// Remark has no length limit.
        /// </summary>
        private string _Remark = null;
        /// <summary>
        /// 备注
        /// </summary>
        [DataMember]
        [DisplayName("备注")]
        public string Remark
        {
            get
            {
                return _Remark;
            }
            set
            {
                _Remark = value;
            }
        }
    }
}
