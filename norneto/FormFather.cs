/*
 * Base form that the other windows derive from: it builds a white panel1 for subclass content,
 * applies the stored skin colour on load, and recolours nested controls from a base colour.
 * OnSetControlColor walks a control collection. For each control whose exact runtime type name
 * matches a case, it sets colours derived from the given colour and recurses into containers. On
 * closing, the form reads the CloseSave setting and, unless a subclass has set _isSaveData, offers
 * to save by calling the overridable OnSaveData before the close goes on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using JMControls;
using dal;

namespace norneto
{
    public class FormFather : JMForm
    {
        private enum stype
        {
            AW_HOR_POSITIVE = 0x00000001,
            AW_HOR_NEGATIVE = 0x00000002,
            AW_VER_POSITIVE = 0x00000004,
            AW_VER_NEGATIVE = 0x00000008,
            AW_CENTER = 0x00000010,
            AW_HIDE = 0x00010000,
            AW_ACTIVATE = 0x00020000,
            AW_SLIDE = 0x00040000,
            AW_BLEND = 0x00080000
        }

        public FormFather()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Starts false, so the close prompt is armed by default. A subclass sets it true once its
        /// data is saved or when it has nothing to save, as Frm_zhujima does in its constructor.
        /// </summary>
        protected bool _isSaveData = false;

        /// <summary>
        /// Load and FormClosing are wired here, so every derived form gets the skin and the save
        /// prompt through the base constructor. panel1 is also created here, before any subclass
        /// constructor body runs, which lets a subclass's own InitializeComponent add controls to
        /// panel1 and call its SuspendLayout.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFather));
            this.panel1 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Name = "panel1";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panel1);
            this.KeyPreview = true;
            this.Name = "FormFather";
            this.ZCapHeight = 30;
            this.ZRadius = 1;
            this.Load += new System.EventHandler(this.FormFather_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormFather_FormClosing);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Public host panel for subclass content; derived designers place their controls into it
        /// and resize it.
        /// </summary>
        public Panel panel1;

        /// <summary>
        /// Takes the shared skin colour from DebugFoldClass.Colorskin and assigns it to ZBaseColor;
        /// the Load handler calls it only when not in design mode.
        /// </summary>
        public void LoadSkin()
        {
            ZBaseColor = DebugFoldClass.Colorskin;
        }

        /// <summary>
        /// Matching uses the full type name string, not type tests, so a subclass of a listed
        /// control (other than JMTextBoxEx) matches no case: it is not recoloured and its children
        /// are not visited. Controls of any unlisted type are skipped in the same way. Container
        /// cases recurse with the same value, so a whole nested layout is recoloured from one call.
        /// </summary>
        protected override void OnSetControlColor(Control.ControlCollection p_Controls, Color value)
        {
            foreach (Control ct in p_Controls)
            {
                switch (ct.GetType().ToString())
                {
                    case "JMControls.JMPanelHead":
                        // A JMPanelHead inside a SplitterPanel is styled by its Dock. Left gets a
                        // flat fill with a transparent border, Top gets caption or panel colours
                        // depending on ShowPanelCaption, and any other Dock is left unchanged.
                        // Outside a SplitterPanel the panel always gets the plain panel colours.
                        if (ct.Parent.GetType().ToString() == "System.Windows.Forms.SplitterPanel")
                        {
                            JMPanelHead jpanel = (JMPanelHead)ct;
                            if (jpanel.Dock == DockStyle.Left)
                            {
                                // Begin and end use the same GetColor arguments, so the gradient
                                // is a single flat colour.
                                jpanel.PanelColorBegin = ColorClass.GetColor(value, 0, -15, -1, -2);
                                jpanel.PanelColorEnd = ColorClass.GetColor(value, 0, -15, -1, -2);
                                jpanel.BorderColor = Color.Transparent;
                            }
                            else if (((JMPanelHead)ct).Dock == DockStyle.Top)
                            {
                                if (((JMPanelHead)ct).ShowPanelCaption)
                                {
                                    ((JMPanelHead)ct).CaptionColorBegin = JMControls.ColorClass.GetColor(value, 0, 68, 28, -15);
                                    ((JMPanelHead)ct).CaptionColorEnd = JMControls.ColorClass.GetColor(value, 0, 54, 18, -22);
                                    ((JMPanelHead)ct).CaptionForeColor = JMControls.ColorClass.GetColor(value, 0, -148, -123, -103);
                                    ((JMPanelHead)ct).BorderColor = Color.Transparent;
                                }
                                else
                                {
                                    ((JMPanelHead)ct).PanelColorBegin = JMControls.ColorClass.GetColor(value, 0, 21, 18, -1);
                                    ((JMPanelHead)ct).PanelColorEnd = JMControls.ColorClass.GetColor(value, 0, -42, -23, -10);
                                    ((JMPanelHead)ct).BorderColor = JMControls.ColorClass.GetColor(value, 0, -21, -31, -40);
                                }
                            }
                        }
                        else
                        {
                            ((JMPanelHead)ct).PanelColorBegin = JMControls.ColorClass.GetColor(value, 0, 21, 18, -1);
                            ((JMPanelHead)ct).PanelColorEnd = JMControls.ColorClass.GetColor(value, 0, -42, -23, -10);
                            ((JMPanelHead)ct).BorderColor = JMControls.ColorClass.GetColor(value, 0, -21, -31, -40);
                        }
                        break;
                    // The container and its first panel share one colour and the second panel gets
                    // another; each panel's children are then recoloured recursively.
                    case "System.Windows.Forms.SplitContainer":
                        ((SplitContainer)ct).BackColor = JMControls.ColorClass.GetColor(value, 0, 79, 32, -10);
                        ((System.Windows.Forms.SplitContainer)ct).Panel1.BackColor = ColorClass.GetColor(value, 0, 79, 32, -10);
                        OnSetControlColor(((SplitContainer)ct).Panel1.Controls, value);
                        ((SplitContainer)ct).Panel2.BackColor = ColorClass.GetColor(value, 0, 60, 25, -5);
                        OnSetControlColor(((SplitContainer)ct).Panel2.Controls, value);
                        break;
                    case "System.Windows.Forms.Panel":
                        OnSetControlColor(((Panel)ct).Controls, value);
                        break;
                    case "System.Windows.Forms.UserControl":
                        OnSetControlColor(((UserControl)ct).Controls, value);
                        break;
                    case "System.Windows.Forms.GroupBox":
                        OnSetControlColor(((GroupBox)ct).Controls, value);
                        break;
                    // Grid controls only take the base colour as their header gradient end;
                    // nothing else on them is set.
                    case "JMControls.JMDataGridView":
                        ((JMControls.JMDataGridView)ct).ColumnHeaderColorEnd = value;
                        break;
                    case "JMControls.JMTreeGridView":
                        ((JMControls.JMTreeGridView)ct).ColumnHeaderColorEnd = value;
                        break;
                    case "JMControls.JMButton":
                        ((JMControls.JMButton)ct).ZBaseColor = value;
                        break;
                    case "JMControls.JMCheckBox":
                        ((JMControls.JMCheckBox)ct).ZBorderColor = value;
                        break;
                    case "JMControls.JMRadioButton":
                        ((JMControls.JMRadioButton)ct).ZBorderColor = value;
                        break;
                    case "JMControls.JMPanelStep":
                        ((JMControls.JMPanelStep)ct).ZBaseBtnClolr = value;
                        // Only the controls of the currently selected step item are recoloured;
                        // other steps keep their colours until this runs again with them selected.
                        OnSetControlColor(((JMPanelStep)ct).Items[((JMPanelStep)ct).Selectindex].Controls, value);
                        break;
                    case "JMControls.JMComboBox":
                        ((JMControls.JMComboBox)ct).ZBorderColor = value;
                        ((JMComboBox)ct).ZBaseColor = JMControls.ColorClass.GetColor(value, 0, 97, 40, 31);
                        break;
                    case "JMControls.JMComboBoxAdd":
                        ((JMControls.JMComboBoxAdd)ct).ZBorderColor = value;
                        break;
                    case "JMControls.JMNumericUpDown":
                        ((JMControls.JMNumericUpDown)ct).ZBorderColor = value;
                        ((JMNumericUpDown)ct).ZBaseColor = JMControls.ColorClass.GetColor(value, 0, 97, 40, 31);
                        break;
                    case "JMControls.JMTreeComboBox":
                        ((JMControls.JMTreeComboBox)ct).ZBorderColor = value;
                        break;
                    case "JMControls.JMTextBox":
                        ((JMControls.JMTextBox)ct).ZBorderColor = value;
                        break;
                    case "JMControls.JMTextNumCalc":
                        ((JMTextNumCalc)ct).ZBorderColor = value;
                        break;
                    // This cast requires norneto.JMTextBoxEx to derive from JMTextBox.
                    case "norneto.JMTextBoxEx":
                        ((JMTextBox)ct).ZBorderColor = value;
                        break;
                    case "JMControls.JMListView":
                        ((JMControls.JMListView)ct).HeadColor = value;
                        break;
                    case "JMControls.JMPanelHeadList":
                        OnSetControlColor(((JMPanelHeadList)ct).Controls, value);
                        break;
                    case "JMControls.JMSplitContainer":
                        ((JMSplitContainer)ct).ZBaseColor = value;
                        OnSetControlColor(((JMSplitContainer)ct).Panel1.Controls, value);
                        OnSetControlColor(((JMSplitContainer)ct).Panel2.Controls, value);
                        break;
                    // List items are made transparent so the parent list shows through. Only the
                    // caption text and the pressed and hover caption gradients get derived
                    // colours, and pressed and hover use identical pairs.
                    case "JMControls.PanelHeadListItem":
                        ((PanelHeadListItem)ct).BackColor = Color.Transparent;
                        ((PanelHeadListItem)ct).PanelColorBegin = Color.Transparent;
                        ((PanelHeadListItem)ct).PanelColorEnd = Color.Transparent;
                        ((PanelHeadListItem)ct).BorderColor = Color.Transparent;
                        ((PanelHeadListItem)ct).CaptionForeColor = JMControls.ColorClass.GetColor(value, 0, -148, -123, -103);
                        ((PanelHeadListItem)ct).CaptionColorBegin = Color.Transparent;
                        ((PanelHeadListItem)ct).CaptionColorEnd = Color.Transparent;
                        ((PanelHeadListItem)ct).CaptionDownColorBegin = ColorClass.GetColor(value, 0, -8, -25, -43);
                        ((PanelHeadListItem)ct).CaptionDownColorEnd = ColorClass.GetColor(value, 0, -66, -69, -75);
                        ((PanelHeadListItem)ct).CaptionMoveColorBegin = ColorClass.GetColor(value, 0, -8, -25, -43);
                        ((PanelHeadListItem)ct).CaptionMoveColorEnd = ColorClass.GetColor(value, 0, -66, -69, -75);
                        break;
                    // Recursing into the tab control's own Controls reaches its TabPages, which
                    // the TabPage case then makes transparent and recurses into.
                    case "JMControls.JMTabControl":
                        ((JMTabControl)ct).BackColor = System.Drawing.Color.Transparent;
                        ((JMTabControl)ct).BaseColor = JMControls.ColorClass.GetColor(value, 0, 18, 21, 0);
                        ((JMTabControl)ct).BorderColor = JMControls.ColorClass.GetColor(value, 0, -125, -32, -1);
                        OnSetControlColor(((JMTabControl)ct).Controls, value);
                        break;
                    case "System.Windows.Forms.TabPage":
                        ((System.Windows.Forms.TabPage)ct).BackColor = System.Drawing.Color.Transparent;
                        OnSetControlColor(((System.Windows.Forms.TabPage)ct).Controls, value);
                        break;
                    case "JMControls.JMDateTime":
                        ((JMDateTime)ct).BackColor = System.Drawing.Color.Transparent;
                        ((JMDateTime)ct).BorderColor = JMControls.ColorClass.GetColor(value, 0, -125, -32, -1);
                        ((JMDateTime)ct).MonthBorderColor = JMControls.ColorClass.GetColor(value, 0, -125, -32, -1);
                        break;
                }
            }
        }
        /// <summary>
        /// Skipping LoadSkin in design mode keeps the designer from running the skin lookup.
        /// </summary>
        private void FormFather_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
                LoadSkin();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);

        }

        /// <summary>
        /// The default is a no-op. A subclass that leaves _isSaveData false without overriding this
        /// can never be closed once the user answers Yes, so overrides must set the flag when they
        /// succeed.
        /// </summary>
        public virtual void OnSaveData() { } //窗体关闭时保存数据事件


        /// <summary>
        /// The prompt appears only when the "CloseSave" setting equals "1" and _isSaveData is
        /// false. Answering Yes calls OnSaveData, and if that leaves _isSaveData false, the close
        /// is cancelled. Answering No closes without saving.
        /// </summary>
        private void FormFather_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The setting is read on every closing attempt through a new BossDAL, so a changed
            // value takes effect on the next close without reopening the form.
            BossDAL def = new BossDAL();
            var defvalue = def.GetName("CloseSave", "");
            // Any value other than "1" disables the prompt.
            if (defvalue == "1" && !_isSaveData)
            {
                if (System.Windows.Forms.DialogResult.Yes == MessageBox.Show("未保存数据，是否保存?", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                {
                    OnSaveData();
                    if (!_isSaveData) e.Cancel = true;//如果没有保存，取消关闭窗体
                }
            }
        }


    }
}
