using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

namespace IxvoDex.Model
{
    /// <summary>
    /// Dto对象基类
    /// </summary>
    [DataContract]
    public class DtoBase : INotifyPropertyChanged
    {
        /// <summary>
        /// 属性修改时执行的事件
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #region "static Method"
        /// <summary>
        /// 从字符串中转换
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static object ConvertToDbStringValue(string val)
        {
            // Null and empty strings become DBNull.Value, so an empty form field is written as a
            // database NULL and never as an empty string.
            object dbVal = val;
            if (string.IsNullOrEmpty(val))
            {
                dbVal = DBNull.Value;
            }
            return dbVal;
        }

        /// <summary>
        /// 从字符串生成int类型
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static object ConvertToDbIntValue(string val)
        {
            object dbVal = val;
            if (string.IsNullOrEmpty(val))
            {
                dbVal = DBNull.Value;
            }
            else
            {
                // Parsing follows the current culture, and text that is not a whole number throws
                // FormatException out of this method.
                dbVal = int.Parse(val);
            }
            return dbVal;
        }

        /// <summary>
        /// 从字符串生成Double类型
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static object ConvertToDbDoubleValue(string val)
        {
            object dbVal = val;
            if (string.IsNullOrEmpty(val))
            {
                dbVal = DBNull.Value;
            }
            else
            {
                // Parsing follows the current culture, so a decimal separator valid on one machine
                // can fail or read differently on another.
                dbVal = double.Parse(val);
            }
            return dbVal;
        }

        /// <summary>
        /// 从字符串中获取DateTime
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static object ConvertToDbDateTimeValue(string val)
        {
            object dbVal = val;
            if (string.IsNullOrEmpty(val))
            {
                dbVal = DBNull.Value;
            }
            else
            {
                // The date layout is read with the current culture's rules, and text that is not a
                // date throws FormatException.
                dbVal = DateTime.Parse(val);
            }
            return dbVal;
        }
        #endregion
        /// <summary>
        /// 转换为字节数组 -- 虚拟方法(如果对象内部需要返回指定数组的序列,则需要重写该方法)
        /// </summary>
        /// <param name="convertSource">转换来源</param>
        /// <param name="key">要返回的字段名称</param>
        /// <returns></returns>
        public virtual byte[] ConvertToByteArry(object convertSource, string key)
        {
            // The base returns null, so callers must expect null from any subclass that does not
            // override this.
            byte[] dbval = null;

            return dbval;
        }

        /// <summary>
        /// 检测自己内部对象值是否满足条件
        /// </summary>
        /// <param name="errorMsg">错误信息</param>
        /// <returns></returns>
        public virtual bool CheckIsCorrect(ref string errorMsg)
        {
            // Only the first failing property is reported, because the loop breaks at the first
            // invalid value.
            bool isOk = true;
            PropertyInfo[] classProterTies = this.GetType().GetProperties();
            foreach (var proIndo in classProterTies)
            {
                // The ValidationAttribute lookup goes through TypeDescriptor, so attributes added
                // by a type descriptor provider count as well as those declared in code.
                var attrCollectiones = TypeDescriptor.GetProperties(this)[proIndo.Name].Attributes;
                foreach (var val in attrCollectiones.OfType<ValidationAttribute>())
                {
                    object propertyValue = proIndo.GetValue(this, null);
                    // Each property is tested against every ValidationAttribute in its
                    // attribute collection.
                    isOk = val.IsValid(propertyValue);
                    if (!isOk)
                    {
                        // errorMsg is only written when the failing property also has a
                        // DisplayAttribute, so otherwise it keeps whatever the caller passed
                        // in.
                        if (attrCollectiones[typeof(DisplayAttribute)] != null)
                        {
                            var displayVal = (DisplayAttribute)attrCollectiones[typeof(DisplayAttribute)];
                            errorMsg = val.FormatErrorMessage(displayVal.Description);
                        }
                        break;
                    }
                }
                if (!isOk)
                {
                    break;
                }
            }
            return isOk;

        }

        /// <summary>
        /// 属性修改后触发的事件
        /// </summary>
        /// <param name="properTyName"></param>
        protected virtual void NotifyPropertyChanged(string properTyName)
        {
            // No event is raised for a null or empty name, so listeners never get a refresh-all
            // notification from this method.
            if (PropertyChanged != null && !string.IsNullOrEmpty(properTyName))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(properTyName));
            }
        }

        /// <summary>
        /// 验证属性值是否符合要求
        /// </summary>
        /// <param name="properTyName"></param>
        protected virtual void ValidateProperty(string properTyName)
        {
            // A name that matches no public property is ignored without an error.
            PropertyInfo properInfo = this.GetType().GetProperty(properTyName);
            if (properInfo != null)
            {
                object val = properInfo.GetValue(this, null);
                // Validator.ValidateProperty throws ValidationException on the first rule the
                // value breaks, instead of returning a result.
                Validator.ValidateProperty(val, new ValidationContext(this, null, null) { MemberName = properTyName });
            }
        }

        /// <summary>
        /// 获取转换后的数据库值
        /// </summary>
        /// <param name="convertSource">转换来源</param>
        /// <param name="key">获取的字段名</param>
        /// <param name="toString">是否转换为字符串</param>
        /// <returns></returns>
        protected virtual object GetConvertValue(object convertSource, string key, bool toString = true)
        {
            object dbVal = null;
            // A DataRow, or a typed row derived from it, goes down the row path. Every other
            // argument, including null, is cast to IDataReader.
            if (convertSource is DataRow)
            {
                dbVal = GetConvertValue((DataRow)convertSource, key, toString);
            }
            else
            {
                dbVal = GetConvertValue((IDataReader)convertSource, key, toString);
            }
            // With toString set, a missing or NULL value comes back as "", so callers can call
            // ToString() on the result without a null check.
            if (dbVal == null && toString) dbVal = "";
            return dbVal;
        }

        /// <summary>
        /// 获取转换后的数据库值
        /// </summary>
        /// <param name="drow"></param>
        /// <param name="key"></param>
        /// <param name="toString"></param>
        /// <returns></returns>
        protected virtual object GetConvertValue(DataRow drow, string key, bool toString = true)
        {
            object dbVal = null;
            if (drow != null && !string.IsNullOrWhiteSpace(key))
            {
                // The key is trimmed, so a key with surrounding spaces reads the column it names.
                key = key.Trim();
                if (drow.Table.Columns.Contains(key))
                {
                    // A DBNull column and a missing column both leave the result null, which
                    // becomes "" when toString is set.
                    if (drow[key] != DBNull.Value)
                    {
                        if (toString)
                        {
                            dbVal = drow[key].ToString();
                        }
                        else
                        {
                            dbVal = drow[key];
                        }
                    }
                }
            }
            if (dbVal == null && toString) dbVal = "";
            return dbVal;
        }

        /// <summary>
        /// 获取转换后的数据库值
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="key"></param>
        /// <param name="toString"></param>
        /// <returns></returns>
        protected virtual object GetConvertValue(IDataReader reader, string key, bool toString = true)
        {
            object dbVal = null;
            // There is no column check on this path, so a key the reader does not have surfaces as
            // whatever the reader's indexer throws.
            if (reader != null && !string.IsNullOrWhiteSpace(key))
            {
                if (toString)
                {
                    // A DBNull value becomes DBNull.Value.ToString(), which is the empty string,
                    // so NULL and "" look the same to the caller.
                    dbVal = reader[key].ToString();
                }
                else
                {
                    dbVal = reader[key];
                }
            }
            if (dbVal == null && toString) dbVal = "";
            return dbVal;
        }

        /// <summary>
        /// 获取泛类型转换后的数据库值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="convertSource"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        protected T GetConvertValue<T>(object convertSource, string key)
        {
            // The same dispatch applies as in the untyped overload: a DataRow or a row derived from
            // it goes one way, and anything else, including null, is treated as a reader.
            T convertTo = default(T);
            if (convertSource is DataRow)
            {
                convertTo = GetConvertValue<T>((DataRow)convertSource, key);
            }
            else
            {
                convertTo = GetConvertValue<T>((IDataReader)convertSource, key);
            }
            return convertTo;
        }

        /// <summary>
        /// 获取转换后的数据库值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="drow"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        protected T GetConvertValue<T>(DataRow drow, string key)
        {
            T convertTo = default(T);
            if (drow != null)
            {
                // Unlike the untyped overload, a null key throws here, because Trim is called
                // without a check.
                key = key.Trim();
                if (drow.Table.Columns.Contains(key))
                {
                    if (drow[key] != DBNull.Value)
                    {
                        // This is a direct unboxing cast, so T must match the column's runtime
                        // type. For example, an int column read as int? works, but a long column
                        // read as int? throws InvalidCastException.
                        convertTo = (T)drow[key];
                    }
                }
            }
            return convertTo;
        }

        /// <summary>
        /// 获取转换后的数据库值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="reader"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        protected T GetConvertValue<T>(IDataReader reader, string key)
        {
            T convertTo = default(T);
            if (reader != null)
            {
                // DBNull leaves default(T), so nullable types come back null and value types come
                // back zero.
                if (reader[key] != DBNull.Value)
                {
                    convertTo = (T)reader[key];
                }
            }
            return convertTo;
        }

        /// <summary>
        /// 从对象复制所有值到指定的对象中
        /// </summary>
        /// <param name="dest">目标对象</param>
        /// <param name="ignoreProperties">忽略属性</param>
        /// <param name="ignoreEmpty">是否忽略空值或者空格</param>
        public void CopyValuesTo(object dest, string[] ignoreProperties = null,bool ignoreEmpty=false)
        {
            // Only public instance properties with both a getter and a setter are considered, so
            // read-only and write-only properties are never copied.
            var properties = this.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanRead && p.CanWrite);
            foreach (var oner in properties)
            {
                // Names are compared case-sensitively against the ignore list.
                if (ignoreProperties != null && ignoreProperties.Contains(oner.Name))
                {
                    continue;
                }
                else
                {
                    if (oner.GetSetMethod() == null)
                    {
                        continue;
                    }
                    object val = oner.GetValue(this, null);

                    // With ignoreEmpty, null, empty and whitespace-only values are not copied, so the
                    // destination keeps its current value for those properties.
                    if (ignoreEmpty && (val == null || val.ToString().Trim()=="")) 
                    {
                        continue;
                    }
                    // The PropertyInfo comes from this object's type, so dest must be of that type
                    // or one derived from it, or SetValue throws TargetException.
                    oner.SetValue(dest, val, null);
                }
            }
        }

        #region INotifyPropertyChanged 成员

        /// <summary>
        /// 触发属性修改事件
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The handler is copied to a local first, so a subscriber removed between the null
            // check and the call cannot cause a NullReferenceException.
            PropertyChangedEventHandler eventHandler = PropertyChanged;
            if (eventHandler != null)
            {
                var e = new PropertyChangedEventArgs(propertyName);
                eventHandler(this, e);
            }
        }

        #endregion
    }
}
