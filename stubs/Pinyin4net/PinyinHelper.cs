// Stand-in for Pinyin4net's PinyinHelper. The reading table of the Chinese characters did not ship
// and no served package holds one, so no character has a known reading here.
namespace Pinyin4net
{
    public static class PinyinHelper
    {
        /// <summary>
        /// The readings of a character, each with its tone digit; null when none is known, as
        /// for a character that is not Chinese.
        /// </summary>
        public static string[] ToHanyuPinyinStringArray(char ch)
        {
            return null;
        }
    }
}
