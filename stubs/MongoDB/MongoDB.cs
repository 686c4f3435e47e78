// Stand-in for the MongoDB driver and server, which cannot be had here. It holds just the members
// that the controllers call and keeps each database's collections in memory for the life of the
// process, in place of the server; nothing connects to the server address.
using System;
using System.Collections.Generic;
using System.Linq;

namespace MongoDB
{
    /// <summary>
    /// 文档:字段名与值
    /// </summary>
    public class Document : Dictionary<string, object>
    {
        public Document()
        {
        }

        public Document(string key, object value)
        {
            Add(key, value);
        }

        /// <summary>
        /// 每个条件都满足时为真:普通值须相等,Op.In 须为其中之一
        /// </summary>
        internal bool Matches(Document doc)
        {
            return this.All(c =>
            {
                object val;
                doc.TryGetValue(c.Key, out val);
                var op = c.Value as Op;
                return op != null ? op.Values.Contains(val) : Equals(c.Value, val);
            });
        }
    }

    /// <summary>
    /// 查询条件运算
    /// </summary>
    public class Op
    {
        internal object[] Values;

        /// <summary>
        /// 字段值为其中任意一个
        /// </summary>
        public static Op In(params object[] values)
        {
            return new Op { Values = values };
        }
    }

    /// <summary>
    /// 服务器连接
    /// </summary>
    public class Mongo
    {
        /// <summary>
        /// Static, so every Mongo instance shares one set of databases keyed only by name, whatever
        /// connection string it was given, while a real driver reaches whichever server that string
        /// names.
        /// </summary>
        static readonly Dictionary<string, MongoDatabase> databases = new Dictionary<string, MongoDatabase>();

        public Mongo(string connectionString)
        {
        }

        public MongoDatabase GetDatabase(string name)
        {
            lock (databases)
            {
                MongoDatabase db;
                if (!databases.TryGetValue(name, out db))
                {
                    databases[name] = db = new MongoDatabase();
                }
                return db;
            }
        }
    }

    /// <summary>
    /// 数据库
    /// </summary>
    public class MongoDatabase
    {
        readonly Dictionary<string, List<Document>> collections = new Dictionary<string, List<Document>>();

        public MongoCollection<T> GetCollection<T>(string name) where T : new()
        {
            lock (collections)
            {
                List<Document> docs;
                if (!collections.TryGetValue(name, out docs))
                {
                    collections[name] = docs = new List<Document>();
                }
                return new MongoCollection<T>(docs);
            }
        }
    }

    /// <summary>
    /// 集合:记录按属性名存为文档
    /// </summary>
    public class MongoCollection<T> where T : new()
    {
        readonly List<Document> docs;

        internal MongoCollection(List<Document> docs)
        {
            this.docs = docs;
        }

        static Document ToDocument(T item)
        {
            var doc = new Document();
            foreach (var p in typeof(T).GetProperties().Where(p => p.CanRead && p.CanWrite))
            {
                doc[p.Name] = p.GetValue(item, null);
            }
            return doc;
        }

        static T FromDocument(Document doc)
        {
            var item = new T();
            foreach (var p in typeof(T).GetProperties().Where(p => doc.ContainsKey(p.Name)))
            {
                p.SetValue(item, doc[p.Name], null);
            }
            return item;
        }

        public List<T> Find(Document spec, int skip, int limit)
        {
            lock (docs)
            {
                return docs.Where(spec.Matches).Skip(skip).Take(limit).Select(FromDocument).ToList();
            }
        }

        public long Count(Document spec)
        {
            lock (docs)
            {
                return docs.Count(spec.Matches);
            }
        }

        public T FindOne(Document spec)
        {
            lock (docs)
            {
                var doc = docs.FirstOrDefault(spec.Matches);
                return doc == null ? default(T) : FromDocument(doc);
            }
        }

        public void Insert(T item)
        {
            lock (docs)
            {
                // A MongoDB server gives each inserted document an _id field when it has none, but
                // this stub stores only the item's read-write properties and adds nothing.
                docs.Add(ToDocument(item));
            }
        }

        /// <summary>
        /// 以 item 替换第一条匹配的文档,返回替换的条数
        /// </summary>
        public long Update(T item, Document selector)
        {
            lock (docs)
            {
                int i = docs.FindIndex(d => selector.Matches(d));
                if (i < 0)
                {
                    return 0;
                }
                docs[i] = ToDocument(item);
                return 1;
            }
        }

        /// <summary>
        /// 删除全部匹配的文档,返回删除的条数
        /// </summary>
        public long Remove(Document selector)
        {
            lock (docs)
            {
                return docs.RemoveAll(d => selector.Matches(d));
            }
        }
    }
}
