/*
 * Wraps one sqlite-net async connection to the app database file and exposes generic CRUD helpers
 * plus a message-list query. The constructor opens the connection and then runs InitDb, which
 * creates tables through the overridable CreateDb and then calls the overridable UpdateAppVersion,
 * so subclasses can add tables or upgrade steps. The static DB property holds whichever instance
 * the app assigns. Some helpers return Tasks, while others wait on Result and return plain counts.
 */
using Math.Shared.Interface;
using SQLite;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Linq.Expressions;
using Xamarin.Forms;

namespace Math.Shared.Model
{
    public class DbHelper
    {
        protected readonly SQLiteAsyncConnection database;

        public static DbHelper DB { get; set; }

        /// <summary>
        /// The path comes from the platform's IFileHelper, registered with the Xamarin.Forms
        /// DependencyService.
        /// </summary>
        public static string DbFile => DependencyService.Get<IFileHelper>().GetDbFilePath("math.db3");

        public DbHelper() : this(DbFile) { }
        private object _lockFlag = new object();
        protected DbHelper(string dbFile)
        {
            //打开连接
            database = new SQLiteAsyncConnection(dbFile);
            database.SetBusyTimeoutAsync(TimeSpan.FromSeconds(5));
            //创建Table
            InitDb();
        }

        private void InitDb()
        {
            CreateDb();
            UpdateAppVersion();
        }

        /// <summary>
        /// Creates the MessageListItem table and waits on Result, so the table exists before the
        /// constructor returns; subclasses override this to add their own types.
        /// </summary>
        protected virtual CreateTablesResult CreateDb()
        {
            //创建Table
            return database.CreateTablesAsync(CreateFlags.None, typeof(MessageListItem)).Result;
        }

        /// <summary>
        /// Empty hook that runs after CreateDb; a subclass can override it with upgrade steps.
        /// </summary>
        protected virtual void UpdateAppVersion()
        {

        }

        #region [ Common CRUD ]
        /// <summary>
        /// 清空指定表。
        /// </summary>
        /// <param name="tableName"></param>
        public Task<int> ClearTable(string tableName)
        {
            // Doubling any ']' keeps the whole name inside one bracketed identifier, so a]b
            // becomes [a]]b].
            return database.ExecuteAsync("DELETE FROM [" + tableName?.Replace("]", "]]") + "]");
        }


        /// <summary>
        /// 清空AUTOINCREMENT记录
        /// </summary>
        public Task<int> ClearAutoIncreLog()
        {
            // sqlite_sequence holds the AUTOINCREMENT counters, so emptying it restarts those ids.
            return ClearTable("sqlite_sequence");
        }

        public Task<List<T>> GetTableDataList<T>() where T : new()
        {
            return database.Table<T>().ToListAsync();
        }

        public int InsertAllData<T>(ICollection<T> items) where T : new()
        {
            // Collections larger than 500 go in batches of 500, each in its own transaction, and
            // the row counts are summed: 1200 items run as 500, 500 and 200. A failure in a later
            // batch leaves the earlier batches stored.
            if (items.Count > 500)
            {
                int ret = 0;
                for (int i = 0; i < items.Count; i += 500)
                {
                    ret += database.InsertAllAsync(items.Skip(i).Take(500), true).Result;
                }
                return ret;
            }
            else
            {
                return database.InsertAllAsync(items, true).Result;
            }
        }

        public int InsertData(object obj)
        {
            return database.InsertAsync(obj).Result;
        }

        public int UpdateAllData<T>(ICollection<T> items) where T : new()
        {
            // Uses the same 500-item batching as InsertAllData and returns the total number of
            // rows updated.
            if (items.Count > 500)
            {
                int ret = 0;
                for (int i = 0; i < items.Count; i += 500)
                {
                    ret += database.UpdateAllAsync(items.Skip(i).Take(500), true).Result;
                }
                return ret;
            }
            else
            {
                return database.UpdateAllAsync(items, true).Result;
            }
        }

        public Task<int> UpdateData(object item)
        {
            return database.UpdateAsync(item);
        }

        public Task<int> InsertOrUpdate(object item)
        {
            // InsertOrReplace overwrites an existing row with the same primary key, so for
            // MessageListItem a SessionId that is already stored is replaced.
            return database.InsertOrReplaceAsync(item);
        }

        public Task<int> DeleteData(object item)
        {
            return database.DeleteAsync(item);
        }

        public int DeleteData<T>(Expression<Func<T, bool>> condition) where T : new()
        {
            return database.Table<T>().DeleteAsync(condition).Result;
        }

        public Task<T> GetOneFromPk<T>(object pk) where T : new()
        {
            return database.FindAsync<T>(pk);
        }
        #endregion

        #region For Message List Item

        public Task<List<MessageListItem>> GetUserMessageList(string userId, int appType)
        {
            // Both values are bound through the ? placeholders and filter on the row's ToUserId
            // and AppType.
            return database.QueryAsync<MessageListItem>("SELECT * FROM [MessageListItem] WHERE ToUserId = ? AND AppType = ?", userId, appType);
        }
        #endregion
    }
}
