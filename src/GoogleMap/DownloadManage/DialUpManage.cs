/*
 * Reads the PPPoE entry name, user and password from the LocalDrive row whose LocalID is 1.
 * Convert.ToString turns a database null into an empty string.
 */
using System;

namespace GoogleMap.DownloadManage
{
  /// <summary>
  /// 宽带拨号管理
  /// </summary>
  public partial class DialUpManage
  {
    /// <summary>
    /// 读取拨号信息
    /// </summary>
    public void GetDialUpInfo(out string pppoename, out string userid, out string passwd)
    {
      object[] row = this._dataBase.GetRow("select PPOEName,UserID,PassWord from LocalDrive where LocalID=@LocalID", "@LocalID", 1);
      pppoename = Convert.ToString(row[0]);
      userid = Convert.ToString(row[1]);
      passwd = Convert.ToString(row[2]);
    }
  }
}
