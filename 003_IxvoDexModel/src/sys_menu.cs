/*
 * A menu entry derived from DtoBase that can fill itself from a DataRow or IDataReader. Text
 * columns go through the untyped GetConvertValue with toString on, which turns DBNull, or a column
 * the DataRow lacks, into "". Numeric and date columns use the typed overload and come back as
 * null instead. The setters raise no PropertyChanged event and the properties have no validation
 * attributes, so DtoBase's CheckIsCorrect finds nothing to fail.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace IxvoDex.Model
{
    /// <summary>
    /// 菜单
    /// </summary>
    [DataContract]
    public class sys_menu : DtoBase
    {
        #region Field
        private string _Id = null;
        private string _PId = null;
        private string _MenuName = null;
        private int? _MenuType = null;
        private int? _Visible = null;
        private int? _OrderSort = null;
        private string _IconOpen = null;
        private string _IconClose = null;
        private string _Note = null;
        /// <summary>
        /// _BindRight and _UrlAddress start as "" while the other text fields start as null. A menu
        /// built with the parameterless constructor therefore reports "" for these two properties
        /// and null for the rest.
        /// </summary>
        private string _BindRight = "";
        private string _SystemId = null;
        private string _UrlAddress = "";
        private string _Modifier = null;
        private DateTime? _ModifyDate = null;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public sys_menu()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <returns></returns>
        public sys_menu(object drow)
        {
            // A null source leaves all defaults in place; any non-DataRow object is treated as an
            // IDataReader.
            if (drow != null)
            {
                // The untyped call already returns a string here, because toString defaults to
                // true. The DataRow path never returns null, so Id is "" rather than null when the
                // cell is DBNull. An int cell 5 becomes "5".
                Id = GetConvertValue(drow, "Id").ToString();
                PId = GetConvertValue(drow, "PId").ToString();
                MenuName = GetConvertValue(drow, "MenuName").ToString();
                // The typed overload unboxes the cell into int?: a cell of 1 gives 1, DBNull gives
                // null, and a non-int numeric type throws InvalidCastException.
                MenuType = GetConvertValue<int?>(drow, "MenuType");
                Visible = GetConvertValue<int?>(drow, "Visible");
                OrderSort = GetConvertValue<int?>(drow, "OrderSort");
                IconOpen = GetConvertValue(drow, "IconOpen").ToString();
                IconClose = GetConvertValue(drow, "IconClose").ToString();
                Note = GetConvertValue(drow, "Note").ToString();
                // Through the DataRow path, a missing or DBNull BindRight cell still yields "",
                // the same as the field's default.
                BindRight = GetConvertValue(drow, "BindRight").ToString();
                SystemId = GetConvertValue(drow, "SystemId").ToString();
                UrlAddress = GetConvertValue(drow, "UrlAddress").ToString();
                Modifier = GetConvertValue(drow, "Modifier").ToString();
                // ModifyDate stays null for a DBNull cell; a non-DateTime cell throws during the
                // cast.
                ModifyDate = GetConvertValue<DateTime?>(drow, "ModifyDate");
            }
        }

        #endregion 构造函数

        #region Model
        [DataMember]
        [DisplayName("记录标识")]
        public string Id
        {
            // A plain assignment with no change event, unlike ImportDataLogDto.
            set { _Id = value; }
            get { return _Id; }
        }
        [DataMember]
        [DisplayName("菜单名称")]
        public string MenuName
        {
            set { _MenuName = value; }
            get { return _MenuName; }
        }
        [DataMember]
        [DisplayName("记录类型")]
        public int? MenuType
        {
            set { _MenuType = value; }
            get { return _MenuType; }
        }
        [DataMember]
        [DisplayName("是否显示")]
        public int? Visible
        {
            set { _Visible = value; }
            get { return _Visible; }
        }
        [DataMember]
        [DisplayName("排序")]
        public int? OrderSort
        {
            // Null when the source cell is DBNull, so any code that sorts on it has to handle
            // null.
            set { _OrderSort = value; }
            get { return _OrderSort; }
        }
        [DataMember]
        [DisplayName("父标识")]
        public string PId
        {
            set { _PId = value; }
            get { return _PId; }
        }
        [DataMember]
        [DisplayName("展开图标")]
        public string IconOpen
        {
            set { _IconOpen = value; }
            get { return _IconOpen; }
        }
        [DataMember]
        [DisplayName("折叠图标")]
        public string IconClose
        {
            set { _IconClose = value; }
            get { return _IconClose; }
        }
        [DataMember]
        [DisplayName("修改人标识")]
        public string Modifier
        {
            set { _Modifier = value; }
            get { return _Modifier; }
        }
        [DataMember]
        [DisplayName("修改时间")]
        public DateTime? ModifyDate
        {
            set { _ModifyDate = value; }
            get { return _ModifyDate; }
        }
        [DataMember]
        [DisplayName("备注")]
        public string Note
        {
            set { _Note = value; }
            get { return _Note; }
        }
        [DataMember]
        [DisplayName("隶属系统标识")]
        public string SystemId
        {
            set { _SystemId = value; }
            get { return _SystemId; }
        }
        [DataMember]
        public string BindRight
        {
            get
            {
                // Returns "" rather than null both for a new object and for a row whose cell is
                // DBNull.
                return _BindRight;
            }
            set
            {
                _BindRight = value;
            }
        }
        [DataMember]
        public string UrlAddress
        {
            get
            {
                return _UrlAddress;
            }
            set
            {
                _UrlAddress = value;
            }
        }
        #endregion Model
    }
}
