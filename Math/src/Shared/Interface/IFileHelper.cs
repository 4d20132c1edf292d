using System.IO;
using System.Threading.Tasks;

namespace Math.Shared.Interface
{
    /// <summary>
    /// 文件处理类接口，用于平台文件处理
    /// </summary>
    public interface IFileHelper
    {
        /// <summary>
        /// 读取文件
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        Stream LoadFile(string fileName);

        /// <summary>
        /// 检测文件是否存在
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        bool IsFileExist(string filename);

        /// <summary>
        /// 获取系统的版本
        /// </summary>
        /// <returns></returns>
        string GetSystemVersion();

        /// <summary>
        /// 请求存储读写权限
        /// </summary>
        Task<bool> RequestStoragePermission();

        /// <summary>
        /// 获取数据库的全路径名
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        string GetDbFilePath(string filename);
    }
}
