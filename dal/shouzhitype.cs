/*
 * Manages the shouzhitype hierarchy of type codes, in which a child's typeID begins with its
 * parent's, and turns rows into WinForms TreeNode trees for display. SZtype builds one tree under
 * a prefix. SelectFillType builds two roots, one for codes starting with 1 and one for codes
 * starting with 2. Both rely on ordering by typeID so that parents are seen before their children.
 * autoid derives the next code under a prefix, insertsz stores new rows with visi '0', and the
 * remaining methods look up names and run updates and deletes.
 */
using System;
using System.Data;
using System.Windows.Forms;
namespace dal
{
    /// <summary>
    /// 数据层：收支分类
    /// </summary>
    public class shouzhitype
    {
        DbHeapPer.IDBHelper idb = DbHeapPer.DbHelPerFactory.GetSqlControl();

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SafeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        #region 查询数据
        /// <summary>
        /// 收支分类（收入，支出，计划（TreeNode下拉列框条件：zhi为需要查询所有树形节点包括子集节点的名字，mokuai表示左侧分类模块，_bo表示是否查询出visi='1'的节点）
        /// </summary>
        /// <param name="zhi">树节点</param>
        /// <param name="mokuai">是否分类模块的</param>
        /// <param name="_bo">true包括隐藏的节点 //false不包括隐藏的节点</param>
        /// <returns>TreeNode</returns>
        public TreeNode SZtype(string zhi, bool mokuai, bool _bo)
        {
            string str = "";
            // When _bo is false, rows with visi '1' are filtered out. Rows added by insertsz carry
            // '0' and so always pass this filter.
            if (!_bo)
            {
                str = " and visi<>'1'";
            }
            // zhi is placed right after the opening quote and the query adds no closing quote, so
            // zhi must supply the pattern and its closing quote, e.g. 1%' to match codes beginning
            // with 1.
            DataTable dt = idb.Select("select * from shouzhitype where typeID like '" + zhi + str + " order by typeID");
            // id is the prefix before the first %, e.g. 1 from 1%'. Its length decides whether
            // longer codes are nested under first-level nodes.
            string id = zhi.Split('%')[0];
            TreeNode trDa = new TreeNode();
            // Row 0, the lowest typeID, becomes the root, so the query must return at least one
            // row or this line throws.
            trDa.Tag = dt.Rows[0]["typeID"].ToString();
            trDa.Text = dt.Rows[0][1].ToString();
            for (int i = 1; i < dt.Rows.Count; i++)
            {
                TreeNode child = new TreeNode();
                // The code is read by name for the root but by position 0 here, so the table's
                // first column must be typeID for the two to agree. Rows whose code is 0 are
                // skipped.
                if (dt.Rows[i][0].ToString() == "0") { continue; }
                child.Tag = dt.Rows[i][0].ToString();
                child.Text = dt.Rows[i][1].ToString();
                // Under a prefix shorter than three characters, codes longer than three characters
                // are nested under a first-level node whose numeric code equals their first two or
                // three characters. With 101 already added, 10101 matches on 101 and goes beneath
                // it. A long code that matches no existing node is not added at all.
                if (child.Tag.ToString().Length > 3 && id.Length < 3)
                {
                    for (int node = 0; node < trDa.Nodes.Count; node++)
                    {
                        if (Convert.ToInt32(trDa.Nodes[node].Tag) == Convert.ToInt32(child.Tag.ToString().Substring(0, 2))
                            || Convert.ToInt32(trDa.Nodes[node].Tag) == Convert.ToInt32(child.Tag.ToString().Substring(0, 3)))
                        {

                            trDa.Nodes[node].Nodes.Add(child);
                        }
                    }
                }
                else
                {
                    // Otherwise the node goes directly under the root, and when mokuai is set,
                    // code 114 gets a suffix added to its label.
                    if (mokuai && child.Tag.ToString() == "114") { child.Text = dt.Rows[i][1].ToString() + "(会员特权)"; }
                    trDa.Nodes.Add(child);
                }
            }
            return trDa;
        }

        /// <summary>
        /// 收支分类下拉列表（收入，支出）
        /// </summary>
        /// <returns>TreeNode数组</returns>
        public TreeNode[] SelectFillType()
        {
            // All rows are read once, in typeID order, and sorted into two roots.
            DataTable dt = idb.Select("select * from shouzhitype order by typeID");
            TreeNode trDa = new TreeNode();
            TreeNode trMin = new TreeNode();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // The single-character rows 1 and 2 only label the two roots. Child nodes are
                // built for them too but never attached, because of the length checks below.
                if (dt.Rows[i]["typeID"].ToString().Length == 1 && dt.Rows[i]["typeID"].ToString() == "1")
                {
                    trDa.Tag = dt.Rows[i]["typeID"].ToString();
                    trDa.Text = dt.Rows[i][1].ToString();
                }
                if (dt.Rows[i]["typeID"].ToString().Length == 1 && dt.Rows[i]["typeID"].ToString() == "2")
                {
                    trMin.Tag = dt.Rows[i]["typeID"].ToString();
                    trMin.Text = dt.Rows[i][1].ToString();
                }
                TreeNode child = new TreeNode();
                if (dt.Rows[i][0].ToString() == "0") { continue; }
                child.Tag = dt.Rows[i][0].ToString();
                child.Text = dt.Rows[i][1].ToString();
                if (child.Tag.ToString().Length > 3)
                {
                    // A long code picks its tree by its first character: 2 selects trMin and
                    // anything else selects trDa. It then nests under a node whose code equals its
                    // first two or three characters, so 20103 goes under 201 in trMin.
                    TreeNode parent = child.Tag.ToString().Substring(0, 1) == "2" ? trMin : trDa;
                    for (int node = 0; node < parent.Nodes.Count; node++)
                    {
                        if (Convert.ToInt32(parent.Nodes[node].Tag) == Convert.ToInt32(child.Tag.ToString().Substring(0, 2))
                            || Convert.ToInt32(parent.Nodes[node].Tag) == Convert.ToInt32(child.Tag.ToString().Substring(0, 3)))
                        {
                            // This check keeps only codes starting with 1 or 2, so a long code
                            // starting with another digit never lands in trDa even though it was
                            // routed there.
                            if (child.Tag.ToString().Substring(0, 1) == "1" || child.Tag.ToString().Substring(0, 1) == "2")
                            {
                                parent.Nodes[node].Nodes.Add(child);
                            }
                        }
                    }
                }
                else
                {
                    // Codes of two or three characters become first-level nodes of their tree, and
                    // codes with other leading digits are dropped.
                    if (child.Tag.ToString().Substring(0, 1) == "1" && child.Tag.ToString().Length != 1)
                    {
                        trDa.Nodes.Add(child);
                    }
                    else if (child.Tag.ToString().Substring(0, 1) == "2" && child.Tag.ToString().Length != 1)
                    {
                        trMin.Nodes.Add(child);
                    }
                }
            }
            // Index 0 always holds the tree for 1, and index 1 the tree for 2.
            TreeNode[] tn = new TreeNode[2];
            tn[0] = trDa;
            tn[1] = trMin;
            return tn;
        }

        /// <summary>
        /// 查询单个收支分类名字
        /// </summary>
        /// <param name="zid">需要查询的name字段</param>
        /// <param name="where">条件</param>
        /// <returns>string</returns>
        public string SZName(string zid, string where)
        {
            string name = "";
            object obj = idb.GetScalar("select " + zid + " from shouzhitype " + where);
            if (obj != null)
            {
                name = obj.ToString();
            }
            return name;
        }

        /// <summary>
        /// 查询收支分类名字及子集
        /// </summary>
        /// <param name="zid">zid条件</param>
        /// <param name="where">where条件</param>
        /// <returns>datatable</returns>
        public DataTable selectdtsz(string zid, string where)
        {
            DataTable dt = idb.Select("select " + zid + " from shouzhitype " + where + " order by typeID");
            return dt;
        }

        /// <summary>
        /// 生成ID编号
        /// </summary>
        /// <param name="id">类的ID</param>
        /// <param name="len">需要ID的长度</param>
        /// <returns>string</returns>
        public string autoid(string id, int len)
        {
            string strId = "";
            // Finds the highest code that starts with id and has exactly len characters. For id 1
            // and len 3 with 101 to 105 present, the result is 106.
            object oId = idb.GetScalar("select max(typeID) from shouzhitype where typeID like'" + SafeSql(id) + "%' and len(typeID)=" + len + "");
            if (oId != null)
            {
                // The incremented value is padded back to len, which restores the leading zeros
                // that Convert.ToInt32 drops.
                strId = (Convert.ToInt32(oId.ToString()) + 1).ToString().PadLeft(len, '0');
            }
            else
            {
                // With no existing code, the first one is id followed by 1, padded to the
                // remaining width: id 1 with len 3 gives 101.
                strId = id + "1".PadLeft(len - id.Length, '0');
            }
            return strId;
        }

        /// <summary>
        /// 查询指定数据表和指定内容，返回结果
        /// </summary>
        /// <param name="liename"></param>
        /// <param name="where"></param>
        /// <returns></returns>
        public string selectsz(string liename, string where)
        {
            // Only types that appear in the income or budget tables are searched, so a type used
            // in neither returns an empty string.
            object id = idb.GetScalar("Select " + liename + " from (Select * from shouzhitype where typeID in(select typeID from income) or typeID in(select shouzhitype from budget)) " + where);
            string strid = "";
            if (id != null)
                strid = id.ToString();
            return strid;
        }
        #endregion

        #region 插入数据
        /// <summary>
        /// 插入数据
        /// </summary>
        /// <param name="typeID">编号</param>
        /// <param name="typeName">名称</param>
        public void insertsz(string typeID, string typeName)
        {
            // visi starts as '0', so new types are shown by SZtype even when hidden nodes are
            // excluded.
            idb.Insert("insert into shouzhitype(typeID,typeName,visi) values('" + SafeSql(typeID) + "','" + SafeSql(typeName) + "','0')");
        }
        #endregion

        #region 更新数据
        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="typeID">编号</param>
        /// <param name="typeName">名称</param>
        public void updatesz(string typeID, string typeName)
        {
            idb.Update("update shouzhitype set typeName='" + SafeSql(typeName) + "' where typeID='" + SafeSql(typeID) + "'");
        }

        public int Update(string _sql)
        {
            return idb.Update(_sql);
        }
        #endregion

        #region 删除记录
        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="sql"></param>
        public void deletesz(string sql)
        {
            // sql is the raw in list of typeIDs, e.g. '101','102'. Codes beneath the listed ones
            // are not removed by this statement.
            idb.Delete("delete from shouzhitype where typeID in(" + sql + ")");
        }

        public void DeleteWeiHu(string _sql)
        {
            idb.Delete(_sql);
        }

        /// <summary>
        /// Runs any caller-built scalar query and returns its value as text, or an empty string
        /// when the result is null.
        /// </summary>
        public string SelectWeiHu(string _sql)
        {
            string rtnstr = "";
            object obj = idb.GetScalar(_sql);
            if (obj != null)
            {
                rtnstr = obj.ToString();
            }
            return rtnstr;
        }
        #endregion
    }
}
