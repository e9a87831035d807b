using System.Data.SqlClient;
using System.Windows.Forms;
using JMControls;
namespace pdam
{
	public partial class UC_Assets : UserControl
	{
		private System.Windows.Forms.Label label4;

		private System.Windows.Forms.Label label3;

		private System.Windows.Forms.Label label2;

		private System.Windows.Forms.Label label1;

		private System.Windows.Forms.Label jm_lb_JingZC;

		private System.Windows.Forms.Label label6;

		private System.Windows.Forms.Label jm_lb_sr;

		private System.Windows.Forms.Label jm_lb_zc;

		private System.Windows.Forms.Label jm_lb_yy;

		private System.Windows.Forms.Panel panel1;

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			label4 =new System.Windows.Forms.Label ();
			label3 =new System.Windows.Forms.Label ();
			label2 =new System.Windows.Forms.Label ();
			label1 =new System.Windows.Forms.Label ();
			jm_lb_JingZC =new System.Windows.Forms.Label ();
			label6 =new System.Windows.Forms.Label ();
			jm_lb_sr =new System.Windows.Forms.Label ();
			jm_lb_zc =new System.Windows.Forms.Label ();
			jm_lb_yy =new System.Windows.Forms.Label ();
			panel1 =new System.Windows.Forms.Panel ();
			panel1.SuspendLayout ();
			SuspendLayout ();
			label4.AutoSize =true;
			label4.Font =new System.Drawing.Font ("宋体",9f);
			label4.Location =new System.Drawing.Point (66,117);
			label4.Name ="label4";
			label4.Size =new System.Drawing.Size (53,12);
			label4.TabIndex =21;
			label4.Text ="本月盈余";
			label3.AutoSize =true;
			label3.Font =new System.Drawing.Font ("宋体",9f);
			label3.Location =new System.Drawing.Point (66,86);
			label3.Name ="label3";
			label3.Size =new System.Drawing.Size (53,12);
			label3.TabIndex =20;
			label3.Text ="本月支出";
			label2.AutoSize =true;
			label2.Font =new System.Drawing.Font ("宋体",9f);
			label2.Location =new System.Drawing.Point (66,56);
			label2.Name ="label2";
			label2.Size =new System.Drawing.Size (53,12);
			label2.TabIndex =19;
			label2.Text ="本月收入";
			label1.AutoSize =true;
			label1.Font =new System.Drawing.Font ("宋体",10f);
			label1.Location =new System.Drawing.Point (18,15);
			label1.Name ="label1";
			label1.Size =new System.Drawing.Size (91,14);
			label1.TabIndex =18;
			label1.Text ="您的净资产：";
			jm_lb_JingZC.AutoSize =true;
			jm_lb_JingZC.Font =new System.Drawing.Font ("宋体",10f);
			jm_lb_JingZC.ForeColor =System.Drawing.Color.FromArgb (213,105,8);
			jm_lb_JingZC.Location =new System.Drawing.Point (116,15);
			jm_lb_JingZC.Name ="jm_lb_JingZC";
			jm_lb_JingZC.Size =new System.Drawing.Size (35,14);
			jm_lb_JingZC.TabIndex =22;
			jm_lb_JingZC.Text ="0.00";
			jm_lb_JingZC.TextAlign =System.Drawing.ContentAlignment.MiddleLeft;
			label6.AutoSize =true;
			label6.Font =new System.Drawing.Font ("宋体",10f);
			label6.Location =new System.Drawing.Point (159,15);
			label6.Name ="label6";
			label6.Size =new System.Drawing.Size (21,14);
			label6.TabIndex =23;
			label6.Text ="元";
			jm_lb_sr.AutoSize =true;
			jm_lb_sr.ForeColor =System.Drawing.Color.FromArgb (199,32,5);
			jm_lb_sr.Location =new System.Drawing.Point (132,56);
			jm_lb_sr.Name ="jm_lb_sr";
			jm_lb_sr.Size =new System.Drawing.Size (29,12);
			jm_lb_sr.TabIndex =24;
			jm_lb_sr.Text ="0.00";
			jm_lb_zc.AutoSize =true;
			jm_lb_zc.ForeColor =System.Drawing.Color.FromArgb (43,152,0);
			jm_lb_zc.Location =new System.Drawing.Point (132,86);
			jm_lb_zc.Name ="jm_lb_zc";
			jm_lb_zc.Size =new System.Drawing.Size (29,12);
			jm_lb_zc.TabIndex =25;
			jm_lb_zc.Text ="0.00";
			jm_lb_yy.AutoSize =true;
			jm_lb_yy.Location =new System.Drawing.Point (132,117);
			jm_lb_yy.Name ="jm_lb_yy";
			jm_lb_yy.Size =new System.Drawing.Size (29,12);
			jm_lb_yy.TabIndex =26;
			jm_lb_yy.Text ="0.00";
			panel1.Anchor =System.Windows.Forms.AnchorStyles.None;
			panel1.BackColor =System.Drawing.Color.White;
			panel1.Controls.Add (label1);
			panel1.Controls.Add (jm_lb_yy);
			panel1.Controls.Add (label2);
			panel1.Controls.Add (jm_lb_zc);
			panel1.Controls.Add (label3);
			panel1.Controls.Add (jm_lb_sr);
			panel1.Controls.Add (label4);
			panel1.Controls.Add (label6);
			panel1.Controls.Add (jm_lb_JingZC);
			panel1.Location =new System.Drawing.Point (0,0);
			panel1.Name ="panel1";
			panel1.Size =new System.Drawing.Size (340,167);
			panel1.TabIndex =27;
			AutoScaleDimensions =new System.Drawing.SizeF (6f,12f);
			AutoScaleMode =System.Windows.Forms.AutoScaleMode.Font;
			BackColor =System.Drawing.Color.FromArgb (255,224,192);
			Controls.Add (panel1);
			Name ="UC_Assets";
			Size =new System.Drawing.Size (340,167);
			panel1.ResumeLayout (false);
			panel1.PerformLayout ();
			ResumeLayout (false);
		}
	}
}
