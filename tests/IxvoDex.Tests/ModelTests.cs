/*
 * Tests the data classes built from a DataRow or a data reader, their CheckIsCorrect rules,
 * CopyValuesTo, the DtoBase conversions to database values, PropertyChanged from setters, and the
 * JSON helpers. Rows are built by Table and Fill from flat triples of column name, type and value,
 * so each test states its columns inline. ImportLogTable gives one shared log row that several
 * tests read both ways. The fixed local time When lets the JSON tests compare serialized text with
 * a known value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using IxvoDex.Common.JsonHelper;
using IxvoDex.Model;
using Xunit;

namespace IxvoDex.Tests
{
    /// <summary>
    /// 数据类与 JSON 帮助类
    /// </summary>
    public class ModelTests
    {
        /// <summary>
        /// Local kind, so the JSON tests can check that a local time and the same instant in UTC
        /// serialize to the same text.
        /// </summary>
        static readonly DateTime When = new DateTime(2020, 1, 2, 3, 4, 5, DateTimeKind.Local);

        /// <summary>
        /// 一行数据:列名、类型与值(null 为数据库 NULL)
        /// </summary>
        static DataTable Table(params object[] columns)
        {
            // Builds a plain DataTable. Fill also takes a TypedTable, so the same triples can be
            // tried on a DataRow subclass.
            return Fill(new DataTable(), columns);
        }

        static DataTable Fill(DataTable table, params object[] columns)
        {
            // Reads columns in steps of three, as name, type, value. For example ("Id",
            // typeof(string), "M1") adds a string column Id and later stores "M1" in it.
            for (int i = 0; i < columns.Length; i += 3)
            {
                table.Columns.Add((string)columns[i], (Type)columns[i + 1]);
            }
            var row = table.NewRow();
            for (int i = 0; i < columns.Length; i += 3)
            {
                // A null value is stored as DBNull.Value, which is how the DTO constructors see a
                // database NULL.
                row[(string)columns[i]] = columns[i + 2] ?? DBNull.Value;
            }
            table.Rows.Add(row);
            return table;
        }

        /// <summary>
        /// 强类型数据集的表与行:行是 DataRow 的子类
        /// </summary>
        class TypedTable : DataTable
        {
            /// <summary>
            /// Makes NewRow return a TypedRow, so the test on PhoneStationDto at the end of
            /// Dto_FromDataRow sees a row whose type is not DataRow itself.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new TypedRow(builder);
            }
        }

        class TypedRow : DataRow
        {
            public TypedRow(DataRowBuilder builder) : base(builder)
            {
            }
        }

        /// <summary>
        /// One log row with Note and CheckTime NULL and State 2; Dto_FromDataRow,
        /// Dto_FromDataReader and CheckIsCorrect_FailsOnBrokenRule each read it.
        /// </summary>
        static DataTable ImportLogTable()
        {
            return Table("Id", typeof(string), "L1", "Importor", typeof(string), "张三", "ImportTime", typeof(DateTime), When,
                "CityCode", typeof(string), "010", "FromDeptId", typeof(string), "D1", "Note", typeof(string), null,
                "FileName", typeof(string), "a.xls", "Md5Code", typeof(string), "md5", "Checker", typeof(string), "李四",
                "CheckTime", typeof(DateTime), null, "State", typeof(int), 2, "SavePath", typeof(string), "/p",
                "FromDeptName", typeof(string), "部门");
        }

        [Fact]
        public void Dto_FromDataRow()
        {
            // The table has no PId column and Visible and Note are NULL, so the asserts below show
            // that sys_menu gives null for a NULL int and "" for both a NULL and an absent string.
            var menu = new sys_menu(Table("Id", typeof(string), "M1", "MenuName", typeof(string), "菜单", "MenuType", typeof(int), 3,
                "Visible", typeof(int), null, "Note", typeof(string), null, "ModifyDate", typeof(DateTime), When).Rows[0]);
            Assert.Equal("M1", menu.Id);
            Assert.Equal("菜单", menu.MenuName);
            Assert.Equal(3, menu.MenuType);
            Assert.Null(menu.Visible);
            Assert.Equal("", menu.Note);
            Assert.Equal("", menu.PId);
            Assert.Equal(When, menu.ModifyDate);

            // Unlike sys_menu, ImportDataLogDto leaves a NULL string such as Note as null.
            var log = new ImportDataLogDto(ImportLogTable().Rows[0]);
            Assert.Equal("张三", log.Importor);
            Assert.Equal(When, log.ImportTime);
            Assert.Equal(2, log.State);
            Assert.Null(log.Note);
            Assert.Null(log.CheckTime);

            // Id is an int column holding 7 and comes back as the string "7"; Lat is absent and
            // gives null, while SrcFile is NULL and RssiTableId absent, and both give "".
            var station = new PhoneStationDto(Table("Id", typeof(int), 7, "Code", typeof(int), 460, "Lng", typeof(double), 116.5,
                "Address", typeof(string), "北京", "CreateTime", typeof(DateTime), When, "SrcFile", typeof(string), null).Rows[0]);
            Assert.Equal("7", station.Id);
            Assert.Equal(460, station.Code);
            Assert.Equal(116.5, station.Lng);
            Assert.Null(station.Lat);
            Assert.Equal("北京", station.Address);
            Assert.Equal(When, station.CreateTime);
            Assert.Equal("", station.SrcFile);
            Assert.Equal("", station.RssiTableId);

            // Only Id and Code exist in this row, so the constructor must cope with a DataRow
            // subclass that has most columns missing.
            var typed = new PhoneStationDto(Fill(new TypedTable(), "Id", typeof(int), 8, "Code", typeof(int), 461).Rows[0]);
            Assert.Equal("8", typed.Id);
            Assert.Equal(461, typed.Code);
        }

        [Fact]
        public void Dto_FromDataReader()
        {
            // The same row read through a data reader must give the same values as the DataRow
            // constructor, NULL Note included.
            using (var reader = ImportLogTable().CreateDataReader())
            {
                Assert.True(reader.Read());
                var log = new ImportDataLogDto(reader);
                Assert.Equal("L1", log.Id);
                Assert.Equal(When, log.ImportTime);
                Assert.Equal(2, log.State);
                Assert.Null(log.Note);
                Assert.Equal("部门", log.FromDeptName);
            }
        }

        [Fact]
        public void CheckIsCorrect_FailsOnBrokenRule()
        {
            string error = "";
            // A station with only Code set to 1 breaks at least one rule.
            Assert.False(new PhoneStationDto { Code = 1 }.CheckIsCorrect(ref error));

            var log = new ImportDataLogDto(ImportLogTable().Rows[0]);
            Assert.True(log.CheckIsCorrect(ref error));
            // An 11-character Importor makes a log row that passed a moment ago fail.
            log.Importor = "12345678901";
            Assert.False(log.CheckIsCorrect(ref error));

            // Id 既必填又限长 16:两条规则都要查
            log = new ImportDataLogDto(ImportLogTable().Rows[0]) { Id = null };
            Assert.False(log.CheckIsCorrect(ref error));
            log.Id = "12345678901234567";
            Assert.False(log.CheckIsCorrect(ref error));

            // Every field the station rules look at is filled here, so this one passes where the
            // Code-only station failed.
            var station = new PhoneStationDto { Id = "1", Code = 460, Lac = 1, CellId = 2, ProvCode = 11, CityCode = 1101,
                Creator = "张三", CreateTime = When, Modifier = "李四", ModifyTime = When };
            Assert.True(station.CheckIsCorrect(ref error));
        }

        [Fact]
        public void CopyValuesTo_SkipsEmptyAndIgnored()
        {
            var source = new ImportDataLogDto { Id = "1", Importor = " ", Note = "新", CityCode = "020" };
            var dest = new ImportDataLogDto { Id = "0", Importor = "原", Note = "旧", CityCode = "010", FileName = "a.xls" };
            // Passing CityCode as ignored plus true skips that field, the blank Importor " " and
            // the null FileName. So Id and Note are copied, while Importor, CityCode and FileName
            // keep their old values.
            source.CopyValuesTo(dest, new[] { "CityCode" }, true);
            Assert.Equal("1", dest.Id);
            Assert.Equal("原", dest.Importor);
            Assert.Equal("新", dest.Note);
            Assert.Equal("010", dest.CityCode);
            Assert.Equal("a.xls", dest.FileName);

            // With no arguments every property is copied, even the blank Importor and the null
            // FileName, which clears dest.FileName.
            source.CopyValuesTo(dest);
            Assert.Equal(" ", dest.Importor);
            Assert.Null(dest.FileName);
            Assert.Equal("020", dest.CityCode);
        }

        [Fact]
        public void ConvertToDbValues()
        {
            // Empty or null input gives DBNull.Value for each type, and other text is parsed. Text
            // that does not parse, such as "1.5" for an int, throws FormatException rather than
            // giving DBNull.
            Assert.Equal(DBNull.Value, DtoBase.ConvertToDbStringValue(""));
            Assert.Equal(DBNull.Value, DtoBase.ConvertToDbIntValue(null));
            Assert.Equal(DBNull.Value, DtoBase.ConvertToDbDoubleValue(""));
            Assert.Equal(DBNull.Value, DtoBase.ConvertToDbDateTimeValue(""));
            Assert.Equal("a", DtoBase.ConvertToDbStringValue("a"));
            Assert.Equal(12, DtoBase.ConvertToDbIntValue("12"));
            Assert.Equal(1.5, DtoBase.ConvertToDbDoubleValue("1.5"));
            Assert.Equal(new DateTime(2020, 1, 2), DtoBase.ConvertToDbDateTimeValue("2020-01-02"));
            Assert.Throws<FormatException>(() => DtoBase.ConvertToDbIntValue("1.5"));
            Assert.Throws<FormatException>(() => DtoBase.ConvertToDbDoubleValue("x"));
            Assert.Throws<FormatException>(() => DtoBase.ConvertToDbDateTimeValue("x"));
        }

        [Fact]
        public void Setters_RaisePropertyChangedWithOwnName()
        {
            // Each property of each DTO is set to null, and every PropertyChanged event raised
            // must carry that property's own name. A setter that raises nothing still passes, so
            // the last lines check that Importor does raise one.
            foreach (var dto in new DtoBase[] { new ImportDataLogDto(), new PhoneStationDto(), new PhoneStationConvertDto() })
            {
                var raised = new List<string>();
                dto.PropertyChanged += (s, e) => raised.Add(e.PropertyName);
                foreach (var p in dto.GetType().GetProperties())
                {
                    raised.Clear();
                    p.SetValue(dto, null, null);
                    Assert.All(raised, name => Assert.Equal(p.Name, name));
                }
            }
            var log = new ImportDataLogDto();
            string changed = null;
            log.PropertyChanged += (s, e) => changed = e.PropertyName;
            log.Importor = "张三";
            Assert.Equal("Importor", changed);
        }

        [Fact]
        public void Json_DatesAndRoundTrips()
        {
            string json = JsonHelper.ObjToJson(new ImportDataLogDto { Id = "1", ImportTime = When });
            Assert.Contains("\"ImportTime\":\"2020-01-02 03:04:05\"", json);
            // Passing the same instant as UTC gives the same text as the local value, so ObjToJson
            // writes dates as local time in this fixed format.
            json = JsonHelper.ObjToJson(new ImportDataLogDto { Id = "1", ImportTime = When.ToUniversalTime() });
            Assert.Contains("\"ImportTime\":\"2020-01-02 03:04:05\"", json);

            var user = new sys_user { Id = "1", UserName = "张三", Account = "zs" };
            json = SerializeHelper.SerializeObjectToJson(user);
            Assert.Contains("\"UserName\":\"张三\"", json);
            Assert.Equal("张三", SerializeHelper.DeSerializeStringToObject<sys_user>(json).UserName);
            // JsonToObject fills the object it is given and returns it, so the cast copy carries
            // Account and Id from the JSON.
            var copy = (sys_user)SerializeHelper.JsonToObject(json, new sys_user());
            Assert.Equal("zs", copy.Account);
            Assert.Equal("1", copy.Id);

            var log = (ImportDataLogDto)SerializeHelper.JsonToObject(SerializeHelper.SerializeObjectToJson(new ImportDataLogDto { Id = "1", ImportTime = When }), new ImportDataLogDto());
            // The round-tripped ImportTime equals When only after ToLocalTime, so the value read
            // back need not be in local kind.
            Assert.Equal(When, log.ImportTime.Value.ToLocalTime());
        }
    }
}
