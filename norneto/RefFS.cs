/*
 * Loads an assembly by file name from the program's start folder, creates the named form type
 * through reflection with the given constructor arguments, shows it modally, and disposes it once
 * the dialog closes; GetType is asked to throw if the type name is not found.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace norneto
{
    /// <summary>
    /// 反射打开窗体
    /// </summary>
    public class RefFS
    {
        /// <summary>
        /// 从程序目录加载dll,用参数创建窗体并以对话框显示
        /// </summary>
        public void showForm(string dllName, string formName, object[] args)
        {
            Assembly asm = Assembly.LoadFrom(Path.Combine(Application.StartupPath, dllName));
            using (Form frm = (Form)Activator.CreateInstance(asm.GetType(formName, true), args))
            {
                frm.ShowDialog();
            }
        }
    }
}
