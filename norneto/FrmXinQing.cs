/*
 * Keeps one of two image-and-name tables, picked by BiaoMing ("xinqing" or "tianqi"), through the
 * matching dal class. Every row is shown as a 30×30 clickable thumbnail in panel2, and clicking
 * one copies its ID, name and image into the edit fields. The toolbar sets bianjimoshi to "Add" or
 * "Update", the browse button loads a picture file, and Save writes through ExTran, rebuilds the
 * thumbnails and returns to idle. Delete refuses rows whose moren is "1" and rows still referenced
 * by Diary. FouPic, jm_txt_ID and jm_txt_Name are the state these handlers share.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Data.OleDb;

namespace norneto
{
    public partial class FrmXinQing : FormFather
    {
        /// <summary>
        /// Data-access objects that each handler creates anew just before it uses them, so none
        /// keeps state between calls.
        /// </summary>
        dal.XinQing xinqing;
        dal.TianQi tianqi;
        dal.Diary diary;

        /// <summary>
        /// 非客户区命中测试消息
        /// </summary>
        private const int WM_NCHITTEST = 0x84;

        //记录上一个点击的PictureBox,这是为了再有一个PictureBox点击时恢复上一个PictureBox的样式
        PictureBox FouPic = null;
        /// <summary>
        /// 添加，修改，保存 三个按钮共用的标识
        /// </summary>
        string bianjimoshi = "";
        /// <summary>
        /// 窗体标识符
        /// </summary>
        string BiaoMing="";
        /// <summary>
        /// 数据库表中的 Name
        /// </summary>
        string ZDName="";
        /// <summary>
        /// 数据库表中的 编号
        /// </summary>
        string ZDBianHao="";


        #region 窗体初始化
        /// <summary>
        /// 窗体初始化     
        /// </summary>
        public FrmXinQing()
        {
            // With this constructor BiaoMing stays "", so Load matches no case, no thumbnails are
            // built, and every BiaoMing switch here does nothing.
            _isSaveData = true;
            InitializeComponent();
        }
        #endregion
        #region 窗体间传参的初始化
        /// <summary>
        /// 窗体初始化
        /// </summary>
        public FrmXinQing(string _mingzhi, string _biaoming, string _Name, string _ID)
        {
            // InitializeComponent has to run first so that label1 and label2 exist before they are
            // relabelled below.
            InitializeComponent();
            // The passed title replaces the designer's "心情维护".
            this.Text = _mingzhi;
            // Only "xinqing" and "tianqi" are acted on; any other value leaves Load, Add and the
            // Update prompts doing nothing.
            this.BiaoMing = _biaoming;
            this.ZDName = _Name;
            this.ZDBianHao = _ID;
            if (_biaoming == "tianqi")
            {
                // Only the "tianqi" mode gets new captions; every other mode keeps the designer
                // texts "心情图片" and "心情名称".
                label1.Text = "天气图片：";
                label2.Text = "天气名称：";
            }
        }
        #endregion
        #region XiQing自动主键和数据填充
        /// <summary>
        /// XinQing表的ID
        /// </summary>
        private void XinQingAutoID()
        {
            xinqing = new dal.XinQing();
            // jm_txt_ID is hidden in the designer but holds the key that Delete and Save read, so
            // this value decides which row those handlers touch.
            jm_txt_ID.Text = xinqing.AutoID();
        }
        /// <summary>
        /// 心情数据填充
        /// </summary>
        private void XinQingFill()
        {
            //清除所有显示区
            while (panel2.Controls.Count > 0)
            {
                ((PictureBox)panel2.Controls[0]).Image.Dispose();
                // Disposing a control removes it from panel2.Controls, so index 0 is a different
                // control on each pass and the loop stops once the panel is empty. The image is
                // disposed first so its bitmap is freed as well.
                panel2.Controls[0].Dispose();
            }
            //实时获取数据
            xinqing = new dal.XinQing();
            // The first argument is the column list and the second the clause appended to the
            // query; ordering by xinqingID makes the tile order follow the IDs.
            DataTable dt = xinqing.XinQingFill("*", "order by xinqingID");
            // Grid origin: x starts at 18 and y at 16 inside panel2.
            int numpoint1 = 18;
            int numpoint2 = 16;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                PictureBox pb = new PictureBox();
                pb.SizeMode = PictureBoxSizeMode.StretchImage;
                // Names run from "pictureBox1" upward, one-based.
                pb.Name = "pictureBox" + (i + 1).ToString();
                pb.Size = new Size(30, 30);
                // The tooltip holds the row's name and Tag holds its ID; pb_Click reads both back,
                // so the tooltip is where a tile's name is stored.
                pb.Click += new EventHandler(pb_Click);
                toolTip1.SetToolTip(pb, dt.Rows[i]["xinqingname"].ToString());
                panel2.Controls.Add(pb);
                if (i != 0)
                {
                    // Ten tiles per row: index 10 starts a new row at y=16+41=57 and resets x to
                    // 18, while indexes 1–9 step x by 37, so index 9 sits at 18+9×37=351 and ends
                    // at 381, inside the 399-wide panel.
                    if (i % 10 == 0)
                    {
                        numpoint2 += 41;
                        numpoint1 = 18;
                    }
                    else
                    {
                        numpoint1 += 37;
                    }
                    // At the 50-row cap the last row is the fifth, at y=16+4×41=180, ending at 210
                    // inside the 213-high panel.
                    pb.Location = new Point(numpoint1, numpoint2);
                }
                else
                {
                    pb.Location = new Point(numpoint1, numpoint2);
                }
                // Photos holds the encoded image bytes; they are decoded from an in-memory stream
                // rather than from a file.
                byte[] myByte = dt.Rows[i]["Photos"] as byte[];
                MemoryStream myStream = new MemoryStream(myByte);
                pb.Image = Image.FromStream(myStream);
                // The ID is kept as a string, which is the form pb_Click later writes into
                // jm_txt_ID.
                pb.Tag = dt.Rows[i]["xinqingID"].ToString();
            }
        }
        /// <summary>
        /// 点击心情图片所触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pb_Click(object sender, EventArgs e)
        {
            // Only one tile carries a border at a time: the previous selection is cleared before
            // the new one is marked.
            if (FouPic != null)
            {
                FouPic.BorderStyle = BorderStyle.None;
            }
            FouPic = sender as PictureBox;
            (sender as PictureBox).BorderStyle = BorderStyle.FixedSingle;
            // Filling jm_txt_Name is what lets Update and Delete pass their "nothing selected"
            // checks.
            jm_txt_ID.Text = (sender as PictureBox).Tag.ToString();
            jm_txt_Name.Text = toolTip1.GetToolTip(sender as PictureBox);
            // The preview shares the tile's Image object rather than a copy, so clearing the
            // preview later does not affect the tile.
            jm_pb_xinqing.Image = (sender as PictureBox).Image;
        }
        #endregion
        #region 天气的主键和数据填充
        /// <summary>
        /// 天气的主键
        /// </summary>
        private void TianQiAutoID()
        {
            tianqi = new dal.TianQi();
            // Same role as XinQingAutoID, but the ID comes from the tianqi table.
            jm_txt_ID.Text = tianqi.AutoID();
        }
        /// <summary>
        /// 天气的数据填充
        /// </summary>
        private void TianQiFill()
        {
            //清除所有显示区
            while (panel2.Controls.Count > 0)
            {
                ((PictureBox)panel2.Controls[0]).Image.Dispose();
                // Same clearing loop as XinQingFill: each Dispose removes index 0 from panel2
                // until no tiles are left.
                panel2.Controls[0].Dispose();
            }
            //实时获取数据
            tianqi = new dal.TianQi();
            // Rows come back ordered by tianqiID; the columns read below are tianqiname, Photos
            // and tianqiID.
            DataTable dt = tianqi.TianQiFill("*", "order by tianqiID");
            int numpoint1 = 18;
            int numpoint2 = 16;
            // Uses the same grid as XinQingFill: 10 tiles per row, 37 px apart horizontally and 41
            // px apart vertically, starting at (18,16).
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                PictureBox pb = new PictureBox();
                pb.SizeMode = PictureBoxSizeMode.StretchImage;
                pb.Name = "pictureBox" + (i + 1).ToString();
                pb.Size = new Size(30, 30);
                // Wired to pb1_Click, which behaves like pb_Click, so tiles in both modes select
                // the same way.
                pb.Click += new EventHandler(pb1_Click);
                toolTip1.SetToolTip(pb, dt.Rows[i]["tianqiname"].ToString());
                panel2.Controls.Add(pb);
                if (i != 0)
                {
                    if (i % 10 == 0)
                    {
                        numpoint2 += 41;
                        numpoint1 = 18;
                    }
                    else
                    {
                        numpoint1 += 37;
                    }
                    pb.Location = new Point(numpoint1, numpoint2);
                }
                else
                {
                    pb.Location = new Point(numpoint1, numpoint2);
                }
                // Here Photos is cast straight to byte[] rather than converted with "as".
                byte[] myByte = (byte[])dt.Rows[i]["Photos"];
                MemoryStream myStream = new MemoryStream(myByte);
                pb.Image = Image.FromStream(myStream);
                pb.Tag = dt.Rows[i]["tianqiID"].ToString();
            }
        }
        /// <summary>
        /// 天气的点击触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pb1_Click(object sender, EventArgs e)
        {
            // Clears the border of the previous selection; it uses the same FouPic field as
            // pb_Click.
            if (FouPic != null)
            {
                FouPic.BorderStyle = BorderStyle.None;
            }
            FouPic = sender as PictureBox;
            (sender as PictureBox).BorderStyle = BorderStyle.FixedSingle;
            jm_txt_ID.Text = (sender as PictureBox).Tag.ToString();
            jm_txt_Name.Text = toolTip1.GetToolTip(sender as PictureBox);
            jm_pb_xinqing.Image = (sender as PictureBox).Image;
        }
        #endregion
        #region 窗体加载及其他事件
        /// <summary>
        /// 截取所选文件的文件名
        /// </summary>
        /// <returns></returns>
        string jiequ()
        {
            // Splits on both separators so either style of path works, e.g. "C:\img\smile.png"
            // gives "smile.png".
            string[] str;
            string weizhi = ofd.FileName;
            //截取字符串，格式化文件路径
            str = weizhi.Split('\\', '/');
            //返回数据
            return str[str.Length - 1];
        }
        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmXinQing_Load(object sender, EventArgs e)
        {
            // Set again on load so the flag holds whichever constructor built the form.
            _isSaveData = true;
            switch (BiaoMing)
            {
                case "xinqing":
                    this.XinQingAutoID();
                    this.XinQingFill();
                    break;
                case "tianqi":
                    this.TianQiAutoID();
                    this.TianQiFill();
                    break;
            }
            // Interval is 1 ms in the designer, and the first tick only turns the timer off again.
            timer1.Enabled = true;
        }
        /// <summary>
        /// 定时器事件
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The handler does nothing else, so each enable gives at most one tick.
            timer1.Enabled = false;
        }


        #endregion
        #region "按钮分区"
        /// <summary>
        /// 用作打开文件的目录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void jm_btn_liulan_Click(object sender, EventArgs e)
        {
            ofd.Title = "心情选择";
            // Six filter entries: the first combines all five extensions, and each of the rest
            // picks one.
            ofd.Filter = "图片文件(*.jpg;*.jpeg;*.bmp;*.gif;*.png)|*.jpg;*.jpeg;*.bmp;*.gif;*.png|JPG(*.jpg)|*.jpg|JPEG(*.jpeg)|*.jpeg|Bmp(*.bmp)|*.bmp|GIF(*.gif)|*.gif|PNG(*.png)|*.png";
            if (DialogResult.OK == ofd.ShowDialog())
            {
                string wj = jiequ();
                string[] str;
                // The name is split at every dot and str[0] keeps the part before the first one,
                // e.g. "a.b.png" gives "a".
                str = wj.Split('.');
                // File names (with extension) longer than 200 characters are rejected before
                // anything is read.
                if (jiequ().Length > 200)
                {
                    MessageBox.Show("心情图片名过长请重新选择!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    try
                    {
                        // The file is read fully into memory and decoded from there, so the Image
                        // does not keep the file open; a file that cannot be read or is not a
                        // valid image throws and lands in the catch.
                        jm_pb_xinqing.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(ofd.FileName)));
                        jm_txt_path.Text = ofd.FileName;
                        // A name typed by the user is overwritten here by the file name without
                        // its extension.
                        jm_txt_Name.Text = str[0];
                    }
                    catch
                    {
                        MessageBox.Show("图片文件类型不符合要求，请重新选择！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // On any failure the preview, path and name are all cleared, so Save in
                        // Add mode then stops at its empty-name check.
                        jm_pb_xinqing.Image = null;
                        jm_txt_path.Text = "";
                        jm_txt_Name.Text = "";
                    }
                }
            }
        }
        /// <summary>
        /// 增加一条记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void jm_tsbtn_Add_Click(object sender, EventArgs e)
        {
            switch (BiaoMing)
            {
                case "xinqing":
                    //判断心情是否已超过50个
                    xinqing = new dal.XinQing();
                    // An empty clause returns every row, and only the row count is used.
                    DataTable dt = xinqing.XinQingFill("*", "");
                    // The cap counts rows already stored: with 50 present the add is refused, and
                    // with 49 one more is allowed.
                    if (dt.Rows.Count >= 50)
                    {
                        MessageBox.Show("心情只允许添加50个！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    //增加按钮
                    XinQingAutoID();
                    // Enters Add mode; Save reads this flag to pick the insert path, and Save or
                    // Cancel resets it to "".
                    bianjimoshi = "Add";
                    jm_btn_liulan.Enabled = true;
                    jm_txt_Name.Enabled = true;
                    jm_pb_xinqing.Image = null;
                    jm_txt_path.Text = "";
                    jm_txt_Name.Text = "";
                    // Only Save or Cancel can end the add, since both turn these buttons back on.
                    jm_tsbtn_Update.Enabled = false;
                    jm_tsbtn_Delete.Enabled = false;
                    break;
                case "tianqi":
                    //判断天气是否已超过50个
                    tianqi = new dal.TianQi();
                    // Same 50-row cap as the xinqing branch, counted on the tianqi table.
                    DataTable dt1 = tianqi.TianQiFill("*", "");
                    if (dt1.Rows.Count >= 50)
                    {
                        MessageBox.Show("天气只允许添加50个！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    //增加按钮
                    TianQiAutoID();
                    bianjimoshi = "Add";
                    jm_btn_liulan.Enabled = true;
                    jm_txt_Name.Enabled = true;
                    jm_pb_xinqing.Image = null;
                    jm_txt_path.Text = "";
                    jm_txt_Name.Text = "";
                    jm_tsbtn_Update.Enabled = false;
                    jm_tsbtn_Delete.Enabled = false;
                    break;
            }
        }
        /// <summary>
        /// 修改记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void jm_tsbtn_Update_Click(object sender, EventArgs e)
        {
            // An empty name means no tile has been clicked (or the selection was cleared), so
            // Update mode is refused.
            if (jm_txt_Name.Text == "")
            {
                switch (BiaoMing)
                {
                    case "xinqing":
                        MessageBox.Show("请选择要修改的心情！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    case "tianqi":
                        MessageBox.Show("请选择要修改的天气！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                }
            }
            else
            {
                // Update keeps the selected ID; browsing is optional here and the picture is
                // replaced only if a file is chosen.
                bianjimoshi = "Update";
                jm_btn_liulan.Enabled = true;
                jm_txt_Name.Enabled = true;
                // Only Save or Cancel can end the edit, since both turn Add and Delete back on.
                jm_tsbtn_Add.Enabled = false;
                jm_tsbtn_Delete.Enabled = false;
            }
        }
        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void jm_tsbtn_Delete_Click(object sender, EventArgs e)
        {
            xinqing = new dal.XinQing();
            tianqi = new dal.TianQi();
            diary = new dal.Diary();
            // The check is on the name field, but the row that gets deleted is the one whose key
            // is in jm_txt_ID.
            if (jm_txt_Name.Text == "")
            {
                MessageBox.Show("请选择要删除的记录！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                if (DialogResult.Yes == MessageBox.Show("是否删除！", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    DataTable dt = new DataTable();
                    DataTable dt1 = new DataTable();
                    switch (BiaoMing)
                    {
                        case "xinqing":
                            // The row is re-read by ID to get its moren flag; Diary rows whose
                            // XinQing column equals this ID mean the entry is in use.
                            dt = xinqing.XinQingFill("*", "where xinqingID='" + jm_txt_ID.Text + "'");
                            dt1 = diary.DiaryFill("*", "where XinQing='" + jm_txt_ID.Text + "'");
                            break;
                        case "tianqi":
                            dt = tianqi.TianQiFill("*", "where tianqiID='" + jm_txt_ID.Text + "'");
                            // For tianqi, references are looked for in Diary's Weather column.
                            dt1 = diary.DiaryFill("*", "where Weather='" + jm_txt_ID.Text + "'");
                            break;
                    }
                    // moren "1" marks a protected row. Rows inserted by Save always get "0", so
                    // only rows put there some other way carry "1".
                    if (dt.Rows[0]["moren"].ToString() == "1")
                    {
                        MessageBox.Show("系统默认不能删除！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        if (BiaoMing == "xinqing")
                        {
                            // After a refusal a fresh ID is fetched and the name and preview are
                            // cleared, which drops the selection so a second Delete click asks for
                            // a new choice.
                            XinQingAutoID();
                        }
                        else
                        {
                            TianQiAutoID();
                        }
                        jm_pb_xinqing.Image = null;
                        jm_txt_Name.Text = "";
                        return;
                    }
                    // Any Diary row still pointing at this ID blocks the delete.
                    if (dt1.Rows.Count > 0)
                    {
                        if (BiaoMing == "xinqing")
                        {
                            MessageBox.Show("此心情已被占用，不能删除！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            XinQingAutoID();
                        }
                        else
                        {
                            MessageBox.Show("此天气已被占用,不能删除！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            TianQiAutoID();
                        }

                        jm_pb_xinqing.Image = null;
                        jm_txt_Name.Text = "";
                        return;
                    }
                    if (BiaoMing == "xinqing")
                    {
                        Hashtable htDel = new Hashtable();
                        OleDbParameter[] parDel ={
                                                  new OleDbParameter("@xinqingID",OleDbType.VarChar,4),
                                              };
                        parDel[0].Value = jm_txt_ID.Text;
                        // ExTran takes a Hashtable that maps each SQL text to its parameter array;
                        // here it holds a single delete.
                        htDel.Add("delete * from xinqing where xinqingID=@xinqingID", parDel);
                        if (xinqing.ExTran(htDel))
                        {
                            // The log entry and the grid rebuild happen only when ExTran reports
                            // success.
                            norneto.RiZhiGuanLi.RiZhi("删除心情");
                            XinQingAutoID();
                            XinQingFill();
                        }
                    }
                    else
                    {
                        Hashtable htDel = new Hashtable();
                        OleDbParameter[] parDel ={
                                                  new OleDbParameter("@tianqiID",OleDbType.VarChar,4),
                                              };
                        parDel[0].Value = jm_txt_ID.Text;
                        htDel.Add("delete * from tianqi where tianqiID=@tianqiID", parDel);
                        if (tianqi.ExTran(htDel))
                        {
                            norneto.RiZhiGuanLi.RiZhi("删除天气");
                            TianQiAutoID();
                            TianQiFill();
                        }
                    }
                    // The preview and name are cleared whether or not the delete succeeded.
                    jm_pb_xinqing.Image = null;
                    jm_txt_Name.Text = "";
                    FouPic.Image = null;
                }
            }
        }
        /// <summary>
        /// 保存记录包括增加的和修改差不多
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void jm_tsbtn_Save_Click(object sender, EventArgs e)
        {
            // Save only works after Add or Update has set the mode flag.
            if (bianjimoshi == "")
            {
                MessageBox.Show("请选择<增加>或<修改>按钮！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // MaxLength does not limit text set from code, so a name taken from a long file
                // name by the browse button can exceed 100 characters and reach this check.
                if (jm_txt_Name.Text.Length > 100)
                {
                    MessageBox.Show("心情名称过长！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    jm_txt_Name.Focus();
                }
                else
                {
                    if (jm_txt_Name.Text == "")
                    {
                        MessageBox.Show("名称不允许为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        if (bianjimoshi == "Add")
                        {
                            // A new row needs a picture; in Update mode the path may be empty,
                            // meaning the picture is kept.
                            if (jm_txt_path.Text == "")
                            {
                                MessageBox.Show("请选择图片！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else
                            {
                                string wei=jm_txt_path.Text;
                                // The whole file is read into myPic, whose length sets the size of
                                // the LongVarBinary parameter below.
                                FileStream fileStream = new FileStream(wei, FileMode.Open, FileAccess.Read);
                                byte[] myPic = new byte[fileStream.Length];
                                fileStream.Read(myPic, 0, myPic.Length);
                                fileStream.Close();
                                if (BiaoMing == "xinqing")
                                {
                                    // A fresh ID is taken just before the insert instead of
                                    // reusing the one shown when Add was clicked.
                                    XinQingAutoID();
                                    xinqing = new dal.XinQing();
                                    Hashtable ht = new Hashtable();
                                    String strSql1 = "insert into xinqing(xinqingID,xinqingname,Photos,moren) values(@xinqingID,@xinqingname,@Photos,@moren)";
                                    // The parameter array follows the order of the placeholders in
                                    // the statement, which matters if they are bound by position
                                    // as OLE DB does.
                                    OleDbParameter[] par1 ={
                                                          new OleDbParameter("@xinqingID",OleDbType.VarChar,4),        
                                                          new OleDbParameter("@xinqingname",OleDbType.VarChar,200),
                                                          new OleDbParameter("@Photos",OleDbType.LongVarBinary,myPic.Length),
                                                          new OleDbParameter("@moren",OleDbType.VarChar,2),
                                                      };
                                    par1[0].Value = jm_txt_ID.Text;
                                    par1[1].Value = jm_txt_Name.Text;
                                    par1[2].Value = myPic;
                                    // New rows are always stored with moren "0", so Delete never
                                    // blocks them as protected.
                                    par1[3].Value = "0";
                                    ht.Add(strSql1, par1);
                                    // Only a successful insert is logged, but the grid is rebuilt
                                    // either way.
                                    if (xinqing.ExTran(ht))
                                    {
                                       norneto.RiZhiGuanLi.RiZhi("增加心情");
                                    }
                                    XinQingFill();
                                }
                                else
                                {
                                    TianQiAutoID();
                                    tianqi = new dal.TianQi();
                                    Hashtable ht = new Hashtable();
                                    String strSql1 = "insert into tianqi(tianqiID,tianqiname,Photos,moren) values(@tianqiID,@tianqiname,@Photos,@moren)";
                                    OleDbParameter[] par1 ={
                                                          new OleDbParameter("@tianqiID",OleDbType.VarChar,4),        
                                                          new OleDbParameter("@tianqiname",OleDbType.VarChar,200),
                                                          new OleDbParameter("@Photos",OleDbType.LongVarBinary,myPic.Length),
                                                          new OleDbParameter("@moren",OleDbType.VarChar,2),
                                                      };
                                    par1[0].Value = jm_txt_ID.Text;
                                    par1[1].Value = jm_txt_Name.Text;
                                    par1[2].Value = myPic;
                                    par1[3].Value = "0";
                                    ht.Add(strSql1, par1);
                                    if (tianqi.ExTran(ht))
                                    {
                                        norneto.RiZhiGuanLi.RiZhi("增加天气");
                                    }
                                    TianQiFill();
                                }

                                // Back to idle: mode cleared, fields emptied and disabled, and all
                                // three toolbar buttons enabled, the same state Cancel leaves.
                                bianjimoshi = "";
                                jm_pb_xinqing.Image = null;
                                jm_txt_path.Text = "";
                                jm_txt_Name.Text = "";
                                jm_txt_Name.Enabled = false;
                                jm_btn_liulan.Enabled = false;
                                jm_tsbtn_Add.Enabled = true;
                                jm_tsbtn_Update.Enabled = true;
                                jm_tsbtn_Delete.Enabled = true;
                            }
                        }
                        else
                        {
                            if (bianjimoshi == "Update")
                            {
                                if (BiaoMing == "xinqing")
                                {
                                    xinqing = new dal.XinQing();
                                    Hashtable htName = new Hashtable();
                                    // The name is updated first; the picture is replaced in a
                                    // second ExTran call only if that one succeeds.
                                    String strSqlName = "update xinqing set xinqingname=@xinqingname where xinqingID=@xinqingID";
                                    OleDbParameter[] parName ={
                                                           new OleDbParameter("@xinqingname",OleDbType.VarChar,200),
                                                           new OleDbParameter("@xinqingID",OleDbType.VarChar,4),
                                                       };
                                    parName[0].Value = jm_txt_Name.Text;
                                    parName[1].Value = jm_txt_ID.Text;
                                    htName.Add(strSqlName, parName);
                                    if (xinqing.ExTran(htName))
                                    {
                                        // An empty path means no new file was chosen, so the
                                        // stored picture stays as it is.
                                        if (jm_txt_path.Text != "")
                                        {
                                           string wei=jm_txt_path.Text;
                                            FileStream fileStream1 = new FileStream(wei, FileMode.Open, FileAccess.Read);
                                            byte[] myPic1 = new byte[fileStream1.Length];
                                            fileStream1.Read(myPic1, 0, myPic1.Length);
                                            fileStream1.Close();
                                            Hashtable ht1 = new Hashtable();
                                            String strSql11 = "update xinqing set Photos=@Photos where xinqingID=@xinqingID";
                                            OleDbParameter[] par11 ={
                                                                   new OleDbParameter("@Photos",OleDbType.LongVarBinary,myPic1.Length),
                                                                   new OleDbParameter("@xinqingID",OleDbType.VarChar,4),
                                                               };
                                            par11[0].Value = myPic1;
                                            par11[1].Value = jm_txt_ID.Text;
                                            ht1.Add(strSql11, par11);
                                            // If the picture update fails the handler returns
                                            // before the reset below, so the form stays in Update
                                            // mode with its fields filled and Save can be tried
                                            // again.
                                            if(!xinqing.ExTran(ht1))
                                            {
                                                return;
                                            }
                                        }
                                        // Logging and the grid rebuild happen only after the name
                                        // update, and any picture update, have succeeded.
                                        norneto.RiZhiGuanLi.RiZhi("修改心情");
                                        XinQingAutoID();
                                        XinQingFill();
                                    }
                                }
                                else
                                {
                                    tianqi = new dal.TianQi();
                                    Hashtable htName = new Hashtable();
                                    String strSqlName = "update tianqi set tianqiname=@tianqiname where tianqiID=@tianqiID";
                                    OleDbParameter[] parName ={
                                                           new OleDbParameter("@tianqiname",OleDbType.VarChar,200),
                                                           new OleDbParameter("@tianqiID",OleDbType.VarChar,4),
                                                       };
                                    parName[0].Value = jm_txt_Name.Text;
                                    parName[1].Value = jm_txt_ID.Text;
                                    htName.Add(strSqlName, parName);
                                    // Same two-step update as the xinqing branch, on the tianqi
                                    // table.
                                    if (tianqi.ExTran(htName))
                                    {
                                        if (jm_txt_path.Text != "")
                                        {

                                            string wei = jm_txt_path.Text;
                                            FileStream fileStream2 = new FileStream(wei, FileMode.Open, FileAccess.Read);
                                            byte[] myPic2 = new byte[fileStream2.Length];
                                            fileStream2.Read(myPic2, 0, myPic2.Length);
                                            fileStream2.Close();
                                            Hashtable ht2 = new Hashtable();
                                            String strSql12 = "update tianqi set Photos=@Photos where tianqiID=@tianqiID";
                                            OleDbParameter[] par12 ={
                                                                   new OleDbParameter("@Photos",OleDbType.LongVarBinary,myPic2.Length),
                                                                   new OleDbParameter("@tianqiID",OleDbType.VarChar,4),
                                                               };
                                            par12[0].Value = myPic2;
                                            par12[1].Value = jm_txt_ID.Text;
                                            ht2.Add(strSql12, par12);
                                            // A failed picture update returns early here as well,
                                            // skipping the log and leaving edit mode on.
                                            if(!tianqi.ExTran(ht2))
                                            {
                                                return;
                                            }
                                        }
                                        norneto.RiZhiGuanLi.RiZhi("修改天气");
                                        TianQiAutoID();
                                        TianQiFill();
                                    }
                                }

                                toolTip1.SetToolTip(FouPic, jm_txt_Name.Text);
                                // Reached even when the name update failed, so in that case the
                                // edit is dropped without a refresh.
                                bianjimoshi = "";
                                jm_pb_xinqing.Image = null;
                                jm_txt_path.Text = "";
                                jm_btn_liulan.Enabled = false;
                                jm_txt_Name.Text = "";
                                jm_txt_Name.Enabled = false;
                                jm_tsbtn_Add.Enabled = true;
                                jm_tsbtn_Update.Enabled = true;
                                jm_tsbtn_Delete.Enabled = true;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 取消编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void jm_tsbtn_Cancel_Click(object sender, EventArgs e)
        {
            // jm_txt_ID is left alone, so it still holds the last selected or generated key.
            bianjimoshi = "";
            jm_pb_xinqing.Image = null;
            jm_txt_path.Text = "";
            jm_txt_Name.Text = "";
            jm_txt_Name.Enabled = false;
            jm_btn_liulan.Enabled = false;
            jm_tsbtn_Add.Enabled = true;
            jm_tsbtn_Update.Enabled = true;
            jm_tsbtn_Delete.Enabled = true;
        }
        /// <summary>
        /// 退出 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void jm_tsbtn_Exit_Click(object sender, EventArgs e)
        {
            // Closing goes through FormClosing, whose handler here is empty.
            this.Close();
        }


        private void FrmXinQing_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        /// <summary>
        /// 消息截断（拖拽窗体时必须截断）
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // The base handler computes the hit-test result; only a result of 2 (HTCAPTION) is
            // then rewritten to 1 (HTCLIENT). Every other message is passed to the base handler as
            // usual.
            if (m.Msg == WM_NCHITTEST)
            {
                // WM_NCHITTEST asks which part of the window lies under the cursor; the base class
                // answers first so its result can be checked.
                base.WndProc(ref m);
                if (new IntPtr(2) == m.Result)
                {
                    // With HTCLIENT returned, Windows no longer treats a press there as a caption
                    // press, so it does not start its own drag or react to a caption double-click.
                    m.Result = new IntPtr(1);
                }
            }
            else
            {
                base.WndProc(ref m);
            }
        }

        #endregion

        private void panel4_Click(object sender, EventArgs e)
        {
            // panel4 is a transparent 32×17 hand-cursor area at the top right of the form, and
            // clicking it closes the form like the exit button does.
            this.Close();
        }

    
    }
}
