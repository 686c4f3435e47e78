/*
 * A generic envelope for the result of an operation: Result carries the payload of type T, and
 * ExeResult is a success flag. ErrorMessage and Message are two independent text fields. Nothing
 * links these members, so the caller sets each one.
 */
using System.Runtime.Serialization;

namespace IxvoDex.Model
{
    /// <summary>
    /// 执行后返回的对象
    /// </summary>
    [DataContract]
    public class ReturnObject<T>
    {
        /// <summary>
        /// Starts as default(T): null for reference types and 0 for an int payload.
        /// </summary>
        private T _Result = default(T);
        /// <summary>
        /// 返回的结果
        /// </summary>
        [DataMember]
        public T Result
        {
            get 
            {
                return _Result; 
            }
            set 
            {
                _Result = value; 
            }
        }
        /// <summary>
        /// Defaults to true, so a new envelope reports success until ExeResult is set to false.
        /// </summary>
        private bool _ExeResult = true;
        /// <summary>
        /// 执行结果
        /// </summary>
        [DataMember]
        public bool ExeResult
        {
            get
            {
                return _ExeResult;
            }
            set
            {
                _ExeResult = value;
            }
        }
        private string __errorMessage;
        /// <summary>
        /// 错误消息
        /// </summary>
        [DataMember]
        public string ErrorMessage
        {
            get
            {
                return __errorMessage;
            }
            set
            {
                __errorMessage = value;
            }
        }

        private string __message;
        /// <summary>
        /// 消息
        /// </summary>
        [DataMember]
        public string Message
        {
            get
            {
                return __message;
            }
            set
            {
                __message = value;
            }
        }

    }
}
