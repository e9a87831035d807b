using System;

namespace PDA
{
    public static class JMExtendFun
    {
        /// <summary>
        /// null 与 DBNull 为空串，其余为 ToString()
        /// </summary>
        public static string ExJM_ToString(this object obj)
        {
            return obj == null || obj == DBNull.Value ? "" : obj.ToString();
        }
    }
}
