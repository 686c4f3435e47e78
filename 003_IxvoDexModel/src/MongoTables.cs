/*
 * Gathers fixed string names in one class, so code that refers to the same stored table shares one
 * constant instead of repeating a literal.
 */
namespace IxvoDex.Model
{
    public class MongoTables
    {
        public const string ImprotDataLog = "ImportDataLogDto";
        public const string OpenRoom = "OpenRoom";
        public const string PhoneStation = "PhoneStationBeijing";
        public const string sys_menu = "sys_menu";
        public const string sys_category = "sys_category";
    }   
}
