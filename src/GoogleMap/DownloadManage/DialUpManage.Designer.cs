using System;
using System.Xml.Serialization;


namespace GoogleMap.DownloadManage
{
  public partial class DialUpManage : IDisposable
  {
    #region 方法定义
    /// <summary>
    /// 宽带拨号，默认是连接网通的
    /// </summary>
    public void RunDialUp()
    {
      // 先检查是否已连接--没用查询到底层计算机是否可连接，此方法没问题
      if (this.GetDialUpState() == true)
      {
        return;
      }
      string pppoename;
      string userid;
      string passwd;
      this.GetDialUpInfo(out pppoename, out  userid, out  passwd);
      this.ExeRasDial(pppoename, userid, passwd);
    }
    /// <summary>
    /// 获取当前的宽带连接状态
    /// </summary>
    /// <returns></returns>
    public bool GetDialUpState()
    {
      //已连接的宽带在ipconfig中列为PPP适配器
      string retstr = this.ExeCommand("ipconfig");
      if (retstr.IndexOf("PPP", StringComparison.Ordinal) >= 0)
        return true;
      return false;
    }
    /// <summary>
    /// 设置当前的宽带连接状态--
    /// </summary>
    /// <param name="State"></param>
    public void SetDialUpState(bool State)
    {
      //先取消宽带连接，再拨号连接网通
      this.ExeCommand("rasdial 宽带连接 /disconnect");
      this.RunDialUp();
    }
    /// <summary>
    /// 更新拨号信息
    /// </summary>
    /// <param name="DialUpName"></param>
    /// <param name="UserName"></param>
    /// <param name="UserPassword"></param>
    public void UpdateDialUpInfo(string DialUpName, string UserName, string UserPassword)
    {
      string command = "update LocalDrive set PPOEName='" + EscapeSql(DialUpName) + "',UserID='" + EscapeSql(UserName) + "',PassWord='" + EscapeSql(UserPassword) + "'";
      command = command + " where LocalID=1";
      this._dataBase.ExcuteSql(command);
    }
    public DialUpManage()
    {
      this._dataBase = new DataBaseManage();
    }
    #endregion

    #region 私有成员
    //数据库操作对象
    private DataBaseManage _dataBase;
    //是否已经释放了资源
    bool _disposed = false;
    //执行Dos命令
    private string ExeCommand(string commandText)
    {
      System.Diagnostics.Process ps = new System.Diagnostics.Process();
      ps.StartInfo.FileName = "C:\\WINDOWS\\system32\\cmd.exe";
      ps.StartInfo.UseShellExecute = false;
      ps.StartInfo.RedirectStandardInput = true;
      ps.StartInfo.RedirectStandardOutput = true;
      ps.StartInfo.RedirectStandardError = true;
      ps.StartInfo.CreateNoWindow = true;
      ps.Start();
      //执行命令 
      ps.StandardInput.WriteLine(commandText);
      ps.StandardInput.WriteLine("exit");
      //获取输出信息
      string strRst = ps.StandardOutput.ReadToEnd();
      ps.WaitForExit();
      ps.Close();
      return strRst;
    }
    //直接执行rasdial，参数逐个加引号，不经过cmd解释
    private string ExeRasDial(params string[] args)
    {
      System.Diagnostics.Process ps = new System.Diagnostics.Process();
      ps.StartInfo.FileName = "rasdial.exe";
      ps.StartInfo.Arguments = string.Join(" ", Array.ConvertAll<string, string>(args, QuoteArgument));
      ps.StartInfo.UseShellExecute = false;
      ps.StartInfo.RedirectStandardOutput = true;
      ps.StartInfo.CreateNoWindow = true;
      ps.Start();
      string strRst = ps.StandardOutput.ReadToEnd();
      ps.WaitForExit();
      ps.Close();
      return strRst;
    }
    //按命令行规则给参数加引号
    private static string QuoteArgument(string value)
    {
      string text = System.Text.RegularExpressions.Regex.Replace(value ?? "", @"(\\*)""", @"$1$1\""");
      text = System.Text.RegularExpressions.Regex.Replace(text, @"(\\+)$", "$1$1");
      return "\"" + text + "\"";
    }
    //转义SQL字符串中的单引号
    private static string EscapeSql(string value)
    {
      return value == null ? null : value.Replace("'", "''");
    }
    #endregion

    #region IDispose成员

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    protected virtual void Dispose(bool disposing)
    {
      if (_disposed)
      {
        return;
      }
      if (disposing)
      {
        if (this._dataBase != null)
        {
          this._dataBase.Dispose();
        }
      }
      _disposed = true;
    }
    #endregion
  }
}
