using System;
using System.IO;
using dal;
namespace PDA
{
    public class TipsCopy
    {
        #region 底层代码。内部使用
        /// <summary>
        /// 文件属性转换
        /// </summary>
        /// <param name="filepath"></param>
        private void wjzd(string filepath)
        {
            // Setting Normal clears every attribute, not only read-only, so hidden or archive
            // flags on the file are lost too.
            System.IO.FileInfo selectFile = new System.IO.FileInfo(@filepath);
            //　文件属性是否只读，是将其修改为正常属性
            if (!((selectFile.Attributes).ToString().IndexOf("ReadOnly") == -1))
            {
                selectFile.Attributes = System.IO.FileAttributes.Normal;
            }
        }
        /// <summary>
        /// 文件复制，三大知识库专用，但可迁移至其他使用
        /// </summary>
        /// <param name="copypath">来源文件</param>
        /// <param name="path">目标路径</param>
        private void copyxml(string copypath, string path)
        {
            System.IO.DirectoryInfo TheFolder = new System.IO.DirectoryInfo(copypath);
            // Only *.xml files directly in the folder are copied; subfolders are not searched.
            foreach (System.IO.FileInfo NextFile in TheFolder.GetFiles("*.xml"))
            {
                // File.Copy carries attributes over, so a read-only source would leave a read-only
                // copy.
                wjzd(NextFile.FullName);
                System.IO.File.Copy(NextFile.FullName, path + "\\" + NextFile.Name, true);
            }
        }
        #endregion

        /// <summary>
        /// 数据库与三大知识库备份
        /// </summary>
        /// <param name="newpath">目标路径</param>
        /// <returns>成功为真，任一步出错为假</returns>
        public bool BeiFen(string newpath)
        {
            // Any exception ends the remaining steps and gives false, so the path and date below
            // are recorded only when every copy succeeded.
            try
            {
                string mlbf = newpath + "\\JMDATA";

                System.IO.Directory.CreateDirectory(mlbf);

                //获取debug目录
                string debugfoldmulu = DebugFoldClass.Debugfole;

                //备份数据库
                #region  备份数据库
                wjzd(debugfoldmulu + "\\JMST.JM");
                System.IO.File.Copy(debugfoldmulu + "\\JMST.JM", mlbf + "\\JMST.JM", true);
                #endregion

                //备份文件夹
                #region   备份文件夹
                norneto.CopyFiles.CopyFile(debugfoldmulu + "\\Diary", mlbf + "\\Diary");   //备份日志
                norneto.CopyFiles.CopyFile(debugfoldmulu + "\\Mbglfujian", mlbf + "\\Mbglfujian");  //密本附件备份
                norneto.CopyFiles.CopyFile(debugfoldmulu + "\\Sound", mlbf + "\\Sound"); //备份声音文件夹
                #endregion

                //备份三大知识库xml
                copyxml(debugfoldmulu, mlbf);

                //三大知识库附件备份
                #region   备份三大知识库附件
                MenuPath mp = new MenuPath();

                string knowlore = mp.selectmp("MPHlore");//获取知识
                string appendix = mp.selectmp("MPHappendix");//获取附录

                // Keeps only the last folder name, e.g. D:\x\Lore is copied to
                // <backup>\JMDATA\Lore.
                norneto.CopyFiles.CopyFile(knowlore, System.IO.Path.Combine(mlbf, System.IO.Path.GetFileName(knowlore)));
                norneto.CopyFiles.CopyFile(appendix, System.IO.Path.Combine(mlbf, System.IO.Path.GetFileName(appendix)));


                #endregion

                //upd备份时间
                BossDAL bd = new BossDAL();
                // Quotes in the path are doubled so it stays inside the SQL literal. The date is
                // stored as yyyy-MM-dd.
                bd.UpdateBoss("update Boss set path='"+newpath.Replace("'", "''")+"',beifenriqi='"+DateTime.Now.ToString("yyyy-MM-dd")+"'");
            }
            catch
            {
                return false;
            }
            return true;
        }
    }
}
