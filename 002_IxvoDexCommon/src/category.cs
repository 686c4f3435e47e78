/*
 * Plain record of three string values, ID, ParentID and CategoryName, each kept in a private
 * field; the Serializable attribute lets formatters copy those fields.
 */
using System;

namespace IxvoDex.Common
{
    [Serializable]
    public class category
    {
        private String _ID;
        private String _ParentID;
        private String _CategoryName;
        public String ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public String ParentID
        {
            get { return _ParentID; }
            set { _ParentID = value; }
        }

        public String CategoryName
        {
            get { return _CategoryName; }
            set { _CategoryName = value; }
        }
    }
}
