using System;
using System.Drawing;
using System.Windows.Forms;

namespace norneto
{
    public partial class UCFather
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UCFather
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UCFather";
            this.Load += new System.EventHandler(this.UCFather_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
    public partial class UCFather : System.Windows.Forms.UserControl
    {
        public UCFather()
        {
            
            InitializeComponent();
        }

        /// <summary>
        /// 加载皮肤
        /// </summary>
        public void LoadSkin()
        {
            Color skinColor = dal.DebugFoldClass.Colorskin;

            //遍历加载
            this.OnSetControlColor(this.Controls, skinColor);
        }
        /// <summary>
        /// 遍历控件改变颜色
        /// </summary>
        /// <param name="p_Controls">控件集合</param>
        /// <param name="value">颜色值</param>
        private void OnSetControlColor(Control.ControlCollection p_Controls, Color value)
        {
            foreach (Control objItem in p_Controls)
            {
                switch (objItem.GetType().ToString())
                {
                    case "JMControls.JMPanelHead":
                        //判断父窗体
                        if (objItem.Parent.GetType().ToString() == "System.Windows.Forms.SplitterPanel")
                        {
                            //上停靠
                            if (((JMControls.JMPanelHead)objItem).Dock == DockStyle.Top)
                            {
                                //标题栏是否显示
                                if (((JMControls.JMPanelHead)objItem).ShowPanelCaption)
                                {
                                    ((JMControls.JMPanelHead)objItem).CaptionColorBegin = JMControls.ColorClass.GetColor(value, 0, 161, 68, 16);
                                    ((JMControls.JMPanelHead)objItem).CaptionColorEnd = JMControls.ColorClass.GetColor(value, 0, 147, 58, 9);
                                    ((JMControls.JMPanelHead)objItem).CaptionForeColor = JMControls.ColorClass.GetColor(value, 0, -148, -123, -103);
                                    ((JMControls.JMPanelHead)objItem).BorderColor = Color.Transparent;
                                }
                                else
                                {
                                    ((JMControls.JMPanelHead)objItem).PanelColorBegin = JMControls.ColorClass.GetColor(value, 0, 177, 84, 30);
                                    ((JMControls.JMPanelHead)objItem).PanelColorEnd = JMControls.ColorClass.GetColor(value, 0, 146, 71, 26);
                                    ((JMControls.JMPanelHead)objItem).BorderColor = JMControls.ColorClass.GetColor(value, 0, 76, 9, -9);
                                }
                            }

                        }
                        else if (objItem.Parent.GetType().ToString() == "pdam.zhujiemianZDY")
                        {
                            //不需要修改颜色
                        }
                        else
                        {
                            ((JMControls.JMPanelHead)objItem).PanelColorBegin = JMControls.ColorClass.GetColor(value, 0, 21, 18, -1);
                            ((JMControls.JMPanelHead)objItem).PanelColorEnd = JMControls.ColorClass.GetColor(value, 0, -42, -23, -10);
                            ((JMControls.JMPanelHead)objItem).BorderColor = JMControls.ColorClass.GetColor(value, 0, -21, -31, -40);
                        }

                        break;
                    case "System.Windows.Forms.SplitContainer":
                        ((SplitContainer)objItem).BackColor = JMControls.ColorClass.GetColor(value, 0, 79, 32, -10);
                        ((SplitContainer)objItem).Panel1.BackColor = JMControls.ColorClass.GetColor(value, 0, 79, 32, -10);
                        this.OnSetControlColor(((SplitContainer)objItem).Panel1.Controls, value);

                        ((SplitContainer)objItem).Panel2.BackColor = JMControls.ColorClass.GetColor(value, 0, 60, 25, -5);
                        this.OnSetControlColor(((SplitContainer)objItem).Panel2.Controls, value);
                        break;
                    case "System.Windows.Forms.Panel":
                        this.OnSetControlColor(((Panel)objItem).Controls, value);
                        break;
                    case "System.Windows.Forms.FlowLayoutPanel":
                        this.OnSetControlColor(((FlowLayoutPanel)objItem).Controls, value);
                        break;
                    case "System.Windows.Forms.UserControl":
                        this.OnSetControlColor(((UserControl)objItem).Controls, value);
                        break;
                    case "System.Windows.Forms.GroupBox":
                        this.OnSetControlColor(((GroupBox)objItem).Controls, value);
                        break;
                    case "JMControls.JMDataGridView":
                        ((JMControls.JMDataGridView)objItem).ColumnHeaderColorEnd = value;
                        break;
                    case "norneto.Panelje":
                        ((Panelje)objItem).ZBorderColor = JMControls.ColorClass.GetColor(value, 0, 15, 25, 10);
                        ((Panelje)objItem).ZRowColorJ = JMControls.ColorClass.GetColor(value, 0, 15, 25, 10);
                        break;
                    case "JMControls.JMTreeGridView":
                        ((JMControls.JMTreeGridView)objItem).ColumnHeaderColorEnd = value;
                        break;
                    case "JMControls.JMButton":
                        ((JMControls.JMButton)objItem).ZBaseColor = value;
                        break;
                    case "JMControls.JMCalendar":
                        ((JMControls.JMCalendar)objItem).ZBaseColor = value;
                        break;
                    case "JMControls.JMCheckBox":
                        ((JMControls.JMCheckBox)objItem).ZBorderColor = value;
                        break;
                    case "JMControls.JMRadioButton":
                        ((JMControls.JMRadioButton)objItem).ZBorderColor = value;
                        break;
                    case "JMControls.JMImageGrid":
                        ((JMControls.JMImageGrid)objItem).ZBorderColor = value;
                        ((JMControls.JMImageGrid)objItem).ZBaseColor = JMControls.ColorClass.GetColor(value, 0, 97, 40, 31);

                        break;
                    case "JMControls.JMComboBox":
                        ((JMControls.JMComboBox)objItem).ZBorderColor = value;
                        ((JMControls.JMComboBox)objItem).ZBaseColor = JMControls.ColorClass.GetColor(value, 0, 97, 40, 31);
                        break;
                    case "JMControls.JMNumericUpDown":
                        ((JMControls.JMNumericUpDown)objItem).ZBorderColor = value;
                        ((JMControls.JMNumericUpDown)objItem).ZBaseColor = JMControls.ColorClass.GetColor(value, 0, 97, 40, 31);
                        break;
                    case "JMControls.JMTreeComboBox":
                        ((JMControls.JMTreeComboBox)objItem).ZBorderColor = value;
                        break;
                    case "JMControls.JMTextBox":
                        ((JMControls.JMTextBox)objItem).ZBorderColor = value;
                        break;
                    case "JMControls.JMListView":
                        ((JMControls.JMListView)objItem).HeadColor = value;
                        break;
                    case "JMControls.JMPanelHeadList":
                        this.OnSetControlColor(((JMControls.JMPanelHeadList)objItem).Controls, value);
                        break;
                    case "JMControls.JMPanelHeadSplit":
                        this.OnSetControlColor(((JMControls.JMPanelHeadSplit)objItem).Controls, value);
                        ((JMControls.JMPanelHeadSplit)objItem).CaptionColorEnd = value;
                        break;
                    case "JMControls.JMSplitContainer":
                        ((JMControls.JMSplitContainer)objItem).ZBaseColor = JMControls.ColorClass.GetColor(value, 0, 54, 39, 30);
                        this.OnSetControlColor(((JMControls.JMSplitContainer)objItem).Panel1.Controls, value);
                        this.OnSetControlColor(((JMControls.JMSplitContainer)objItem).Panel2.Controls, value);
                        break;
                    case "JMControls.PanelHeadListItem":
                        ((JMControls.PanelHeadListItem)objItem).BackColor = Color.Transparent;
                        ((JMControls.PanelHeadListItem)objItem).PanelColorBegin = Color.Transparent;
                        ((JMControls.PanelHeadListItem)objItem).PanelColorEnd = Color.Transparent;
                        ((JMControls.PanelHeadListItem)objItem).BorderColor = Color.Transparent;
                        ((JMControls.PanelHeadListItem)objItem).CaptionForeColor = JMControls.ColorClass.GetColor(value, 0, -148, -123, -103);
                        ((JMControls.PanelHeadListItem)objItem).CaptionColorBegin = Color.Transparent;
                        ((JMControls.PanelHeadListItem)objItem).CaptionColorEnd = Color.Transparent;
                        ((JMControls.PanelHeadListItem)objItem).CaptionDownColorBegin = JMControls.ColorClass.GetColor(value, 0, -8, -25, -43);
                        ((JMControls.PanelHeadListItem)objItem).CaptionDownColorEnd = JMControls.ColorClass.GetColor(value, 0, -66, -69, -75);
                        ((JMControls.PanelHeadListItem)objItem).CaptionMoveColorBegin = JMControls.ColorClass.GetColor(value, 0, -8, -25, -43);
                        ((JMControls.PanelHeadListItem)objItem).CaptionMoveColorEnd = JMControls.ColorClass.GetColor(value, 0, -66, -69, -75);

                        break;
                    case "JMControls.JMTabControl":
                        ((JMControls.JMTabControl)objItem).BackColor = Color.Transparent;
                        ((JMControls.JMTabControl)objItem).BaseColor = JMControls.ColorClass.GetColor(value, 0, 18, 21, 0);
                        ((JMControls.JMTabControl)objItem).BorderColor = JMControls.ColorClass.GetColor(value, 0, -125, -32, -1);
                        this.OnSetControlColor(((JMControls.JMTabControl)objItem).Controls, value);
                        break;
                    case "System.Windows.Forms.TabPage":
                        ((TabPage)objItem).BackColor = Color.Transparent;
                        this.OnSetControlColor(((TabPage)objItem).Controls, value);
                        break;
                    case "System.Windows.Forms.ToolStrip":
                        if (((ToolStrip)objItem).Tag != null)
                        {
                            if (((ToolStrip)objItem).Tag.ToString() == "toolStrip2")//指定工具条，非整个系统工具条颜色都改变
                            {
                                ((ToolStrip)objItem).BackColor = value;
                            }
                        }
                        break;
                    case "JMControls.JMDateTime":
                        ((JMControls.JMDateTime)objItem).BackColor = Color.Transparent;
                        ((JMControls.JMDateTime)objItem).BorderColor = value;
                        ((JMControls.JMDateTime)objItem).MonthBorderColor = value;
                        break;
                    case "norneto.JMButtonEx":
                        ((JMButtonEx)objItem).ZBaseColor = value;
                        break;
                }
            }
        }
        private void UCFather_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode) 
            {
                LoadSkin();            
            }
        }
    }
}
