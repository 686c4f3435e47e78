/*
 * Holds one import-log record and can fill itself from a data row or reader. The constructor that
 * takes an object passes each column name to DtoBase's typed GetConvertValue. That method casts
 * the stored cell to the property's type, and it returns null when the cell is DBNull or when a
 * DataRow lacks the column. Each property setter stores its value and then raises PropertyChanged
 * through OnPropertyChanged. The Required and StringLength attributes on the properties are what
 * DtoBase's CheckIsCorrect and ValidateProperty test.
 */
#region 命名空间引用
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
#endregion

namespace IxvoDex.Model
{
    /// <summary>
    /// 数据导入日志
    /// </summary>
    [DataContract]
    public class ImportDataLogDto : DtoBase
    {
        #region Field
        /// <summary>
        /// Every backing field starts as null. An object made with the parameterless constructor,
        /// or from a null source, therefore reports null for every property.
        /// </summary>
        private string id = null;        
        private string importor = null;        
        /// <summary>
        /// The two time fields and State are nullable, so a DBNull cell maps to null instead of
        /// throwing during the cast.
        /// </summary>
        private DateTime? importTime = null;        
        private string cityCode = null;        
        private string fromDeptId = null;        
        private string note = null;        
        private string fileName = null;        
        private string md5Code = null;        
        private string checker = null;        
        private DateTime? checkTime = null;        
        private int? state = null;        
        private string savePath = null;        
        private string fromDeptName = null;
        #endregion
        #region 构造函数 
        /// <summary>
        /// 构造函数
        /// </summary>
        public ImportDataLogDto() 
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="drow">数据行对象</param>
        public ImportDataLogDto(object drow)
        {
            // With a null source, all fields keep their null defaults. A source that is not a
            // DataRow is cast to IDataReader inside GetConvertValue, so an object of any other
            // type throws InvalidCastException.
            if(drow!=null)
            {
                // Each assignment goes through the property setter, so PropertyChanged fires once
                // per column, but no handler can be attached while the constructor runs. The cast
                // (string)cell needs a text column: a cell holding "A1" gives "A1", while an int
                // cell throws InvalidCastException.
                Id = GetConvertValue<string>(drow, "Id");
                Importor = GetConvertValue<string>(drow, "Importor");
                // The cast unboxes the cell, so a boxed DateTime becomes a DateTime? with a value.
                // A DBNull cell is skipped and the property stays null.
                ImportTime = GetConvertValue<DateTime?>(drow, "ImportTime");
                CityCode = GetConvertValue<string>(drow, "CityCode");
                FromDeptId = GetConvertValue<string>(drow, "FromDeptId");
                Note = GetConvertValue<string>(drow, "Note");
                FileName = GetConvertValue<string>(drow, "FileName");
                Md5Code = GetConvertValue<string>(drow, "Md5Code");
                Checker = GetConvertValue<string>(drow, "Checker");
                CheckTime = GetConvertValue<DateTime?>(drow, "CheckTime");
                // Unboxing needs the exact stored type. A boxed int 3 gives State = 3, but a boxed
                // long or decimal throws InvalidCastException.
                State = GetConvertValue<int?>(drow, "State");
                SavePath = GetConvertValue<string>(drow, "SavePath");
                FromDeptName = GetConvertValue<string>(drow, "FromDeptName");
            }
        }
        #endregion
        #region 属性
        ///<summary>
        ///
        ///(16)
        ///</summary>
        [DataMember]
        [Required]
	    [StringLength(16)]
		[DisplayName("ID")]
        public string Id
        {
            // OnPropertyChanged runs on every assignment, including one that sets the same value
            // again. Under Required, null, empty or whitespace-only text fails validation.
            // StringLength(16) passes null but fails a 17-character value.
            set { 
                id = value;
		        OnPropertyChanged("Id");                 
                
            }
            get { return id; }
        }
        ///<summary>
        ///导入人
        ///(10)
        ///</summary>
        [DataMember]
		[StringLength(10)]
		[DisplayName("导入人")]
        public string Importor
        {
            // StringLength does not check null, so a null Importor passes validation; any value of
            // 11 or more characters fails it.
            set { 
                importor = value;
		        OnPropertyChanged("Importor");                 
                
            }
            get { return importor; }
        }
        ///<summary>
        ///导入时间
        ///</summary>
        [DataMember]
		[DisplayName("导入时间")]
        public DateTime? ImportTime
        {
            // ImportTime has no validation attribute, so any value, null included, passes
            // CheckIsCorrect.
            set { 
                importTime = value;
		        OnPropertyChanged("ImportTime");                 
                
            }
            get { return importTime; }
        }
        ///<summary>
        ///城市
        ///(10)
        ///</summary>
        [DataMember]
	    [StringLength(10)]
		[DisplayName("城市")]
        public string CityCode
        {
            set { 
                cityCode = value;
		        OnPropertyChanged("CityCode");                 
                
            }
            get { return cityCode; }
        }
        ///<summary>
        ///来源单位
        ///(50)
        ///</summary>
        [DataMember]
	    [StringLength(50)]
		[DisplayName("来源单位")]
        public string FromDeptId
        {
            set { 
                fromDeptId = value;
		        OnPropertyChanged("FromDeptId");                 
                
            }
            get { return fromDeptId; }
        }
        ///<summary>
        ///备注
        ///(255)
        ///</summary>
        [DataMember]
	    [StringLength(255)]
		[DisplayName("备注")]
        public string Note
        {
            // Note fails validation only above 255 characters.
            set { 
                note = value;
		        OnPropertyChanged("Note");                 
                
            }
            get { return note; }
        }
        ///<summary>
        ///文件名
        ///(125)
        ///</summary>
        [DataMember]
	    [StringLength(125)]
		[DisplayName("文件名")]
        public string FileName
        {
            set { 
                fileName = value;
		        OnPropertyChanged("FileName");                 
                
            }
            get { return fileName; }
        }
        ///<summary>
        ///Md5码
        ///(50)
        ///</summary>
        [DataMember]
	    [StringLength(50)]
		[DisplayName("Md5码")]
        public string Md5Code
        {
            // Only the 50-character limit applies here; the content of the text is not checked.
            set { 
                md5Code = value;
		        OnPropertyChanged("Md5Code");                 
                
            }
            get { return md5Code; }
        }
        ///<summary>
        ///审核人
        ///(50)
        ///</summary>
        [DataMember]
	    [StringLength(50)]
		[DisplayName("审核人")]
        public string Checker
        {
            set { 
                checker = value;
		        OnPropertyChanged("Checker");                 
                
            }
            get { return checker; }
        }
        ///<summary>
        ///审核时间
        ///</summary>
        [DataMember]
		[DisplayName("审核时间")]
        public DateTime? CheckTime
        {
            set { 
                checkTime = value;
		        OnPropertyChanged("CheckTime");                 
                
            }
            get { return checkTime; }
        }
        ///<summary>
        ///状态
        ///</summary>
        [DataMember]
		[DisplayName("状态")]
        public int? State
        {
            // State has no validation attribute, so any int or null is accepted.
            set { 
                state = value;
		        OnPropertyChanged("State");                 
                
            }
            get { return state; }
        }
        ///<summary>
        ///保存路径
        ///(125)
        ///</summary>
        [DataMember]
	    [StringLength(125)]
		[DisplayName("保存路径")]
        public string SavePath
        {
            set { 
                savePath = value;
		        OnPropertyChanged("SavePath");                 
                
            }
            get { return savePath; }
        }
        ///<summary>
        ///
        ///(50)
        ///</summary>
        [DataMember]
	    [StringLength(50)]
		[DisplayName("")]
        public string FromDeptName
        {
            // The literal passed to OnPropertyChanged must match the property's own name. If the
            // property is renamed without changing the literal, the event reports a name that no
            // longer exists.
            set { 
                fromDeptName = value;
		        OnPropertyChanged("FromDeptName");                 
                
            }
            get { return fromDeptName; }
        }
        #endregion
    }
}
