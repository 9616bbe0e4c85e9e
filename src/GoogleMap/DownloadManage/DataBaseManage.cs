/*
 * Keeps one SQLite connection open to GoogleMap.db in the program directory for the object's
 * lifetime. When the file is missing, it first builds the schema from the embedded LocalDrive.sql
 * script. ExcuteSql runs statements and GetRow reads the first row of a query with one parameter.
 * Both use that shared connection, so they only work before Dispose.
 */
using System;
using System.IO;
using Mono.Data.Sqlite;

namespace GoogleMap.DownloadManage
{
  /// <summary>
  /// 本地数据库操作，数据库文件在程序目录下
  /// </summary>
  public class DataBaseManage : IDisposable
  {
    private SqliteConnection _connection;

    public DataBaseManage()
    {
      string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GoogleMap.db");
      // This is checked before Open, because opening creates an empty file, after which the schema
      // script would never run.
      bool isNew = !File.Exists(file);
      this._connection = new SqliteConnection("Data Source=" + file);
      this._connection.Open();
      //新建的数据库先建表
      if (isNew)
      {
        using (StreamReader reader = new StreamReader(typeof(DataBaseManage).Assembly.GetManifestResourceStream("LocalDrive.sql")))
        {
          this.ExcuteSql(reader.ReadToEnd());
        }
      }
    }
    /// <summary>
    /// 执行SQL语句
    /// </summary>
    public int ExcuteSql(string sql)
    {
      using (SqliteCommand command = new SqliteCommand(sql, this._connection))
      {
        return command.ExecuteNonQuery();
      }
    }
    /// <summary>
    /// 读取一行，值以参数传入；没有时返回null
    /// </summary>
    public object[] GetRow(string sql, string parameterName, object value)
    {
      using (SqliteCommand command = new SqliteCommand(sql, this._connection))
      {
        command.Parameters.AddWithValue(parameterName, value);
        using (SqliteDataReader reader = command.ExecuteReader())
        {
          // Only the first row is read, and an empty result gives null, so indexing the result
          // without a check throws when nothing matches.
          if (!reader.Read())
          {
            return null;
          }
          object[] row = new object[reader.FieldCount];
          reader.GetValues(row);
          return row;
        }
      }
    }
    public void Dispose()
    {
      this._connection.Dispose();
    }
  }
}
