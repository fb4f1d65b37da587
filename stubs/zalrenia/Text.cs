// 替身：厂商的 zalrenia 助手库没有包源提供，这里按程序的调用写出 Text 的两个转换方法。
using System;

namespace zalrenia
{
    /// <summary>
    /// 文本转换。转换不了的值（DBNull、空串、非数字文本）一律得 0。
    /// </summary>
    public static class Text
    {
        /// <summary>
        /// 转换为 int
        /// </summary>
        public static int ToInt32(object obj)
        {
            try
            {
                return Convert.ToInt32(obj);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// 转换为 decimal
        /// </summary>
        public static decimal ToDecimal(object obj)
        {
            try
            {
                return Convert.ToDecimal(obj);
            }
            catch
            {
                return 0;
            }
        }
    }
}
