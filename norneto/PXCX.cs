using dal;

namespace norneto
{
    /// <summary>
    /// Both members are private, so nothing here can be called from outside the class.
    /// </summary>
    public class PXCX
    {
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="_name"></param>
        /// <returns></returns>
        private string ChaXun(string _name)
        {
            return "";
        }

        /// <summary>
        /// 修改数据库字段
        /// </summary>
        /// <param name="_name"></param>
        private void Update(string _name)
        {
        }

    }
}
