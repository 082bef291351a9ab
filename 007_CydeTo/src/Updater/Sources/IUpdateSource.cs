using System;
using CydeTo.Updater.Common;

namespace CydeTo.Updater.Sources
{
  public interface IUpdateSource
  {
    /// <summary>
    /// GetUpdatesFeed returns the feed as text. GetData signals success through its bool and passes
    /// the local save path back through tempLocation.
    /// </summary>
    string GetUpdatesFeed();

      /// <summary>
      /// 获得文件
      /// </summary>
      /// <param name="filePath">文件路径</param>
      /// <param name="basePath">本地保存基础路径, 用于计算本地保存的完整路径,</param>
      /// <param name="onProgress">上报进度</param>
      /// <param name="tempLocation">指向本地保存的完整路径的指针</param>
      /// <returns></returns>
    bool GetData(string filePath, string basePath, Action<UpdateProgressInfo> onProgress, ref string tempLocation);    
  }
}
