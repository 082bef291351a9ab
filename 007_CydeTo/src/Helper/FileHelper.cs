using System.IO;
using System.Linq;

namespace CydeTo.Helper
{
    public static class FileHelper
    {
        /// <summary>
        /// The name with each character that a file name cannot hold replaced by "_".
        /// </summary>
        public static string CheckFileName(string name)
        {
            if (string.IsNullOrEmpty(name))
                return name;
            var invalid = Path.GetInvalidFileNameChars();
            return new string(name.Select(c => invalid.Contains(c) ? '_' : c).ToArray());
        }
    }
}
