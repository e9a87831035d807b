/*
 * Starts the WinForms program: it hooks message-box reporting for unhandled exceptions, stores the
 * startup folder, and quits if certificate import fails. It then loads the skin name and ARGB form
 * colour from Skin.xml into DebugFoldClass and shows the login dialog. Only an OK result goes on:
 * an optional welcome dialog may set wjump through its event, and wjump is then passed to the main
 * form.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;

using dal; using norneto; using qd; using rj;


namespace PDA
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            #region 底层异常捕获

            //Application.ThreadException检测线程异常，保证UI线程的异常处理
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            // With CatchException set just above, UI-thread exceptions come to this handler
            // instead of ending the program; the mode has to be set before any form is created.
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            //AppDomain.CurrentDomain.UnhandledException检测非UI线程异常;
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

            #endregion
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            #region 物理根目录赋值处
            // Other code, such as the backup in TipsCopy, builds its paths from this root.
            DebugFoldClass.Debugfole = Application.StartupPath;
            #endregion
            /*
             1、安装pda域名证书，若安装失败，则退出程序
             2、初始化配置文件加载皮肤处（启动时皮肤初始化处）
             3、初始化登录窗口
             4、跳转窗口初始化
             */

            if (!CertHelper.ImportCert(Application.StartupPath))
            {
                return;
            }

            string dangqianskin = XmlHelper.Read(Application.StartupPath + "\\Skin.xml", "/skin/add[@key='MainSkin']", "value");
            DebugFoldClass.Dqskin = dangqianskin;
            // Each value must parse as an integer, and FromArgb rejects values outside 0–255. For
            // example, A=255, R=240, G=240, B=240 gives an opaque light grey.
            int sticolorA = Int32.Parse(XmlHelper.Read(Application.StartupPath + "\\Skin.xml", "/skin/add[@key='FormColorA']", "value"));
            int sticolorR = Int32.Parse(XmlHelper.Read(Application.StartupPath + "\\Skin.xml", "/skin/add[@key='FormColorR']", "value"));
            int sticolorG = Int32.Parse(XmlHelper.Read(Application.StartupPath + "\\Skin.xml", "/skin/add[@key='FormColorG']", "value"));
            int sticolorB = Int32.Parse(XmlHelper.Read(Application.StartupPath + "\\Skin.xml", "/skin/add[@key='FormColorB']", "value"));
            Color skin = Color.FromArgb(sticolorA, sticolorR, sticolorG, sticolorB);
            DebugFoldClass.Colorskin = skin;

            FrmLogin lg = new FrmLogin();
            DialogResult dr = lg.ShowDialog();
            // Retry and No end Main without a main form, and so does any other result.
            if (dr == DialogResult.Retry)
            {
                return;
            }
            else if (dr == DialogResult.OK)
            {
                BossDAL bd = new BossDAL();
                if (bd.GetName("huanying","")=="1")
                {
                    FrmWelcome fwel = new FrmWelcome();
                    fwel.WelcomeJump += new DelegatePDA.JumpEventHandle(fwel_WelcomeJump);
                    fwel.ShowDialog();
                }
                // wjump is still "" when the welcome form is skipped or never raises its event.
                Application.Run(new Frm_PDA(false,wjump));
            }
            else if (dr == DialogResult.No)
            {
            }
            
            
           
        }
        /// <summary>
        /// 检测进程是否重复运行
        /// </summary>
        /// <returns></returns>
        private static bool isRunningOne(string processName)
        {
            // The count includes the calling process, so it is true only when at least one other
            // process has that name.
            return System.Diagnostics.Process.GetProcessesByName(processName).Length > 1;
        }

        private static string wjump = "";

        /// <summary>
        /// 引导判断体
        /// </summary>
        /// <param name="text"></param>
        private static void fwel_WelcomeJump(string text)
        {
            wjump = text;
        }


        #region 底层异常捕获
        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            string str = "";
            Exception error = e.Exception;
            if (error != null)
            {
                str = string.Format("出现应用程序未处理的异常\n异常类型：{0}\n异常消息：{1}\n异常位置：{2}\n", error.GetType().Name, error.Message, error.StackTrace);
            }
            else
            {
                str = string.Format("应用程序线程错误:{0}", e);
            }
            MessageBox.Show(str);
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            string message = "";
            // ExceptionObject need not be an Exception, so a failed cast falls back to formatting
            // the event args.
            Exception error = e.ExceptionObject as Exception;
            if (error != null)
            {
                message = string.Format("Application UnhandledException:{0};\n堆栈信息:{1}", error.Message, error.StackTrace);
            }
            else
            {
                message = string.Format("Application UnhandledError:{0}", e);
            }
            MessageBox.Show(message);
        }    
        #endregion

 
    }
}
