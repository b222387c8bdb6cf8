/*
 * Main launcher window of a ticket library demo. InitializeComponent builds three group boxes of
 * flat buttons and wires each button's Click to a handler below. Each handler constructs a fresh
 * demo form and shows it. Some handlers open forms from the TicketService namespace, others from
 * the TicketPanel namespace. Five handlers pass a .tic template path, built from the inherited
 * TemplateBasePath, to one shared ControlDemoForm. Handlers share no state besides that path, and
 * clicks may come in any order.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace NordaTor.TMS.LibraryDemo
{
	/// <summary>
	/// MainDemoForm 的摘要说明。
	/// </summary>
	internal class MainDemoForm : BaseForm
	{
        /// <summary>
        /// Buttons ending in _I are all placed in grpTicketServiceDemo and open TicketService
        /// forms. Buttons ending in _C open TicketPanel forms, and most sit in
        /// grpTicketControlDemo. btnBatOperator_C is the exception: it is added to
        /// grpTicketTemplateDemo.
        /// </summary>
        private System.Windows.Forms.Button btnGetTemplateInfo_I;
        private System.Windows.Forms.Button btnTextBoxDemo;
        private System.Windows.Forms.Button btnDisplay_I;
        private System.Windows.Forms.Button btnPrintPreview_I;
        private System.Windows.Forms.Button btnGetSetTemplateValue_I;
        private System.Windows.Forms.Button btnDateControlDemo;
        private System.Windows.Forms.Button btnCurrencyDemo;
        private System.Windows.Forms.Button btnFunctionDemo;
        private System.Windows.Forms.Button btnNumberControlDemo;
        private System.Windows.Forms.Button btnGetSetControlValue_I;
        private System.Windows.Forms.Button btnBatOperator_I;
        /// <summary>
        /// Created with the components container, so it is disposed together with that container in
        /// Dispose.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.GroupBox grpTicketServiceDemo;
        private System.Windows.Forms.GroupBox grpTicketControlDemo;
        private System.Windows.Forms.Button btnGetTemplateInfo_C;
        private System.Windows.Forms.Button btnGetSetControlValue_C;
        private System.Windows.Forms.Button btnFormDisplay_C;
        private System.Windows.Forms.Button btnPrintPreview_C;
        private System.Windows.Forms.Button btnGetSetTemplateValue_C;
        private System.Windows.Forms.GroupBox grpTicketTemplateDemo;
        private System.Windows.Forms.Button btnZXZJBKTZD;
        private System.Windows.Forms.Button btnXJZP;
        private System.Windows.Forms.Button btnBatOperator_C;
        private Button btnExit;
        private Button btnDesignTemplate;

		/// <summary>
		/// Only the components container is disposed here, and only when disposing is true (managed
		/// cleanup). The base call disposes the child controls and the window handle.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.btnGetTemplateInfo_I = new System.Windows.Forms.Button();
            this.btnTextBoxDemo = new System.Windows.Forms.Button();
            this.btnDisplay_I = new System.Windows.Forms.Button();
            this.btnPrintPreview_I = new System.Windows.Forms.Button();
            this.btnGetSetTemplateValue_I = new System.Windows.Forms.Button();
            this.btnDateControlDemo = new System.Windows.Forms.Button();
            this.btnCurrencyDemo = new System.Windows.Forms.Button();
            this.btnFunctionDemo = new System.Windows.Forms.Button();
            this.btnNumberControlDemo = new System.Windows.Forms.Button();
            this.btnGetSetControlValue_I = new System.Windows.Forms.Button();
            this.btnBatOperator_I = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.grpTicketServiceDemo = new System.Windows.Forms.GroupBox();
            this.btnGetTemplateInfo_C = new System.Windows.Forms.Button();
            this.btnGetSetControlValue_C = new System.Windows.Forms.Button();
            this.btnFormDisplay_C = new System.Windows.Forms.Button();
            this.btnPrintPreview_C = new System.Windows.Forms.Button();
            this.btnGetSetTemplateValue_C = new System.Windows.Forms.Button();
            this.grpTicketTemplateDemo = new System.Windows.Forms.GroupBox();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnBatOperator_C = new System.Windows.Forms.Button();
            this.btnZXZJBKTZD = new System.Windows.Forms.Button();
            this.btnXJZP = new System.Windows.Forms.Button();
            this.grpTicketControlDemo = new System.Windows.Forms.GroupBox();
            this.btnDesignTemplate = new System.Windows.Forms.Button();
            this.grpTicketServiceDemo.SuspendLayout();
            this.grpTicketTemplateDemo.SuspendLayout();
            this.grpTicketControlDemo.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnGetTemplateInfo_I
            // 
            this.btnGetTemplateInfo_I.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGetTemplateInfo_I.Location = new System.Drawing.Point(18, 131);
            this.btnGetTemplateInfo_I.Name = "btnGetTemplateInfo_I";
            this.btnGetTemplateInfo_I.Size = new System.Drawing.Size(191, 31);
            this.btnGetTemplateInfo_I.TabIndex = 3;
            this.btnGetTemplateInfo_I.Text = "获取、设置模板及控件属性信息";
            this.toolTip.SetToolTip(this.btnGetTemplateInfo_I, "获取票据模板的配置信息");
            this.btnGetTemplateInfo_I.UseVisualStyleBackColor = true;
            this.btnGetTemplateInfo_I.Click += new System.EventHandler(this.btnGetTemplateInfo_I_Click);
            // 
            // btnTextBoxDemo
            // 
            this.btnTextBoxDemo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTextBoxDemo.Location = new System.Drawing.Point(16, 57);
            this.btnTextBoxDemo.Name = "btnTextBoxDemo";
            this.btnTextBoxDemo.Size = new System.Drawing.Size(191, 31);
            this.btnTextBoxDemo.TabIndex = 1;
            this.btnTextBoxDemo.Text = "文本框控件示例";
            this.btnTextBoxDemo.UseVisualStyleBackColor = true;
            this.btnTextBoxDemo.Click += new System.EventHandler(this.btnTextBoxDemo_Click);
            // 
            // btnDisplay_I
            // 
            this.btnDisplay_I.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDisplay_I.Location = new System.Drawing.Point(18, 57);
            this.btnDisplay_I.Name = "btnDisplay_I";
            this.btnDisplay_I.Size = new System.Drawing.Size(191, 31);
            this.btnDisplay_I.TabIndex = 1;
            this.btnDisplay_I.Text = "显示票据";
            this.toolTip.SetToolTip(this.btnDisplay_I, "在窗口的Panel控件上显示票据");
            this.btnDisplay_I.UseVisualStyleBackColor = true;
            this.btnDisplay_I.Click += new System.EventHandler(this.btnDisplay_I_Click);
            // 
            // btnPrintPreview_I
            // 
            this.btnPrintPreview_I.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrintPreview_I.Location = new System.Drawing.Point(18, 20);
            this.btnPrintPreview_I.Name = "btnPrintPreview_I";
            this.btnPrintPreview_I.Size = new System.Drawing.Size(191, 31);
            this.btnPrintPreview_I.TabIndex = 0;
            this.btnPrintPreview_I.Text = "打印与预览、打印设置";
            this.toolTip.SetToolTip(this.btnPrintPreview_I, "打印预览、打印设置示例");
            this.btnPrintPreview_I.UseVisualStyleBackColor = true;
            this.btnPrintPreview_I.Click += new System.EventHandler(this.btnPrintPreview_I_Click);
            // 
            // btnGetSetTemplateValue_I
            // 
            this.btnGetSetTemplateValue_I.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGetSetTemplateValue_I.Location = new System.Drawing.Point(18, 94);
            this.btnGetSetTemplateValue_I.Name = "btnGetSetTemplateValue_I";
            this.btnGetSetTemplateValue_I.Size = new System.Drawing.Size(191, 31);
            this.btnGetSetTemplateValue_I.TabIndex = 2;
            this.btnGetSetTemplateValue_I.Text = "获取或设置模板变量";
            this.toolTip.SetToolTip(this.btnGetSetTemplateValue_I, "获取或设置模板变量");
            this.btnGetSetTemplateValue_I.UseVisualStyleBackColor = true;
            this.btnGetSetTemplateValue_I.Click += new System.EventHandler(this.btnGetSetTemplateValue_I_Click);
            // 
            // btnDateControlDemo
            // 
            this.btnDateControlDemo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDateControlDemo.Location = new System.Drawing.Point(16, 131);
            this.btnDateControlDemo.Name = "btnDateControlDemo";
            this.btnDateControlDemo.Size = new System.Drawing.Size(191, 31);
            this.btnDateControlDemo.TabIndex = 3;
            this.btnDateControlDemo.Text = "日期控件示例";
            this.btnDateControlDemo.UseVisualStyleBackColor = true;
            this.btnDateControlDemo.Click += new System.EventHandler(this.btnDateControlDemo_Click);
            // 
            // btnCurrencyDemo
            // 
            this.btnCurrencyDemo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCurrencyDemo.Location = new System.Drawing.Point(16, 168);
            this.btnCurrencyDemo.Name = "btnCurrencyDemo";
            this.btnCurrencyDemo.Size = new System.Drawing.Size(191, 31);
            this.btnCurrencyDemo.TabIndex = 4;
            this.btnCurrencyDemo.Text = "金额控件演示";
            this.btnCurrencyDemo.UseVisualStyleBackColor = true;
            this.btnCurrencyDemo.Click += new System.EventHandler(this.btnCurrencyDemo_Click);
            // 
            // btnFunctionDemo
            // 
            this.btnFunctionDemo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFunctionDemo.Location = new System.Drawing.Point(16, 204);
            this.btnFunctionDemo.Name = "btnFunctionDemo";
            this.btnFunctionDemo.Size = new System.Drawing.Size(191, 31);
            this.btnFunctionDemo.TabIndex = 5;
            this.btnFunctionDemo.Text = "常用函数演示";
            this.btnFunctionDemo.UseVisualStyleBackColor = true;
            this.btnFunctionDemo.Click += new System.EventHandler(this.btnFunctionDemo_Click);
            // 
            // btnNumberControlDemo
            // 
            this.btnNumberControlDemo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNumberControlDemo.Location = new System.Drawing.Point(16, 94);
            this.btnNumberControlDemo.Name = "btnNumberControlDemo";
            this.btnNumberControlDemo.Size = new System.Drawing.Size(191, 31);
            this.btnNumberControlDemo.TabIndex = 2;
            this.btnNumberControlDemo.Text = "数值框控件示例";
            this.btnNumberControlDemo.UseVisualStyleBackColor = true;
            this.btnNumberControlDemo.Click += new System.EventHandler(this.btnNumberControlDemo_Click);
            // 
            // btnGetSetControlValue_I
            // 
            this.btnGetSetControlValue_I.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGetSetControlValue_I.Location = new System.Drawing.Point(18, 168);
            this.btnGetSetControlValue_I.Name = "btnGetSetControlValue_I";
            this.btnGetSetControlValue_I.Size = new System.Drawing.Size(191, 31);
            this.btnGetSetControlValue_I.TabIndex = 4;
            this.btnGetSetControlValue_I.Text = "获取或设置模板中控件的值";
            this.toolTip.SetToolTip(this.btnGetSetControlValue_I, "获取或设置模板中控件的值");
            this.btnGetSetControlValue_I.UseVisualStyleBackColor = true;
            this.btnGetSetControlValue_I.Click += new System.EventHandler(this.btnGetSetControlValue_I_Click);
            // 
            // btnBatOperator_I
            // 
            this.btnBatOperator_I.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBatOperator_I.Location = new System.Drawing.Point(18, 205);
            this.btnBatOperator_I.Name = "btnBatOperator_I";
            this.btnBatOperator_I.Size = new System.Drawing.Size(191, 31);
            this.btnBatOperator_I.TabIndex = 5;
            this.btnBatOperator_I.Text = "数据源批量处理示例";
            this.toolTip.SetToolTip(this.btnBatOperator_I, "批量处理示例");
            this.btnBatOperator_I.UseVisualStyleBackColor = true;
            this.btnBatOperator_I.Click += new System.EventHandler(this.btnBatOperator_I_Click);
            // 
            // grpTicketServiceDemo
            // 
            this.grpTicketServiceDemo.Controls.Add(this.btnGetTemplateInfo_I);
            this.grpTicketServiceDemo.Controls.Add(this.btnGetSetControlValue_I);
            this.grpTicketServiceDemo.Controls.Add(this.btnDisplay_I);
            this.grpTicketServiceDemo.Controls.Add(this.btnPrintPreview_I);
            this.grpTicketServiceDemo.Controls.Add(this.btnGetSetTemplateValue_I);
            this.grpTicketServiceDemo.Controls.Add(this.btnBatOperator_I);
            this.grpTicketServiceDemo.Location = new System.Drawing.Point(7, 12);
            this.grpTicketServiceDemo.Name = "grpTicketServiceDemo";
            this.grpTicketServiceDemo.Size = new System.Drawing.Size(226, 247);
            this.grpTicketServiceDemo.TabIndex = 0;
            this.grpTicketServiceDemo.TabStop = false;
            this.grpTicketServiceDemo.Text = "票据服务接口(ITicketService)示例";
            this.toolTip.SetToolTip(this.grpTicketServiceDemo, "票据服务接口(ITicketService)示例");
            // 
            // btnGetTemplateInfo_C
            // 
            this.btnGetTemplateInfo_C.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGetTemplateInfo_C.Location = new System.Drawing.Point(18, 132);
            this.btnGetTemplateInfo_C.Name = "btnGetTemplateInfo_C";
            this.btnGetTemplateInfo_C.Size = new System.Drawing.Size(191, 31);
            this.btnGetTemplateInfo_C.TabIndex = 3;
            this.btnGetTemplateInfo_C.Text = "获取、设置模板及控件属性信息";
            this.toolTip.SetToolTip(this.btnGetTemplateInfo_C, "获取票据模板的配置信息");
            this.btnGetTemplateInfo_C.UseVisualStyleBackColor = true;
            this.btnGetTemplateInfo_C.Click += new System.EventHandler(this.btnGetTemplateInfo_C_Click);
            // 
            // btnGetSetControlValue_C
            // 
            this.btnGetSetControlValue_C.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGetSetControlValue_C.Location = new System.Drawing.Point(18, 169);
            this.btnGetSetControlValue_C.Name = "btnGetSetControlValue_C";
            this.btnGetSetControlValue_C.Size = new System.Drawing.Size(191, 31);
            this.btnGetSetControlValue_C.TabIndex = 4;
            this.btnGetSetControlValue_C.Text = "获取或设置模板中控件的值";
            this.toolTip.SetToolTip(this.btnGetSetControlValue_C, "获取或设置模板中控件的值");
            this.btnGetSetControlValue_C.UseVisualStyleBackColor = true;
            this.btnGetSetControlValue_C.Click += new System.EventHandler(this.btnGetSetControlValue_C_Click);
            // 
            // btnFormDisplay_C
            // 
            this.btnFormDisplay_C.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFormDisplay_C.Location = new System.Drawing.Point(18, 58);
            this.btnFormDisplay_C.Name = "btnFormDisplay_C";
            this.btnFormDisplay_C.Size = new System.Drawing.Size(191, 31);
            this.btnFormDisplay_C.TabIndex = 1;
            this.btnFormDisplay_C.Text = "显示票据";
            this.toolTip.SetToolTip(this.btnFormDisplay_C, "在窗口上显示票据");
            this.btnFormDisplay_C.UseVisualStyleBackColor = true;
            this.btnFormDisplay_C.Click += new System.EventHandler(this.btnFormDisplay_C_Click);
            // 
            // btnPrintPreview_C
            // 
            this.btnPrintPreview_C.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrintPreview_C.Location = new System.Drawing.Point(18, 21);
            this.btnPrintPreview_C.Name = "btnPrintPreview_C";
            this.btnPrintPreview_C.Size = new System.Drawing.Size(191, 31);
            this.btnPrintPreview_C.TabIndex = 0;
            this.btnPrintPreview_C.Text = "打印与预览、打印设置";
            this.toolTip.SetToolTip(this.btnPrintPreview_C, "打印预览、打印设置示例");
            this.btnPrintPreview_C.UseVisualStyleBackColor = true;
            this.btnPrintPreview_C.Click += new System.EventHandler(this.btnPrintPreview_C_Click);
            // 
            // btnGetSetTemplateValue_C
            // 
            this.btnGetSetTemplateValue_C.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGetSetTemplateValue_C.Location = new System.Drawing.Point(18, 95);
            this.btnGetSetTemplateValue_C.Name = "btnGetSetTemplateValue_C";
            this.btnGetSetTemplateValue_C.Size = new System.Drawing.Size(191, 31);
            this.btnGetSetTemplateValue_C.TabIndex = 2;
            this.btnGetSetTemplateValue_C.Text = "获取或设置模板变量";
            this.toolTip.SetToolTip(this.btnGetSetTemplateValue_C, "获取或设置模板变量");
            this.btnGetSetTemplateValue_C.UseVisualStyleBackColor = true;
            this.btnGetSetTemplateValue_C.Click += new System.EventHandler(this.btnGetSetTemplateValue_C_Click);
            // 
            // grpTicketTemplateDemo
            // 
            this.grpTicketTemplateDemo.Controls.Add(this.btnDesignTemplate);
            this.grpTicketTemplateDemo.Controls.Add(this.btnExit);
            this.grpTicketTemplateDemo.Controls.Add(this.btnBatOperator_C);
            this.grpTicketTemplateDemo.Controls.Add(this.btnZXZJBKTZD);
            this.grpTicketTemplateDemo.Controls.Add(this.btnXJZP);
            this.grpTicketTemplateDemo.Controls.Add(this.btnNumberControlDemo);
            this.grpTicketTemplateDemo.Controls.Add(this.btnDateControlDemo);
            this.grpTicketTemplateDemo.Controls.Add(this.btnCurrencyDemo);
            this.grpTicketTemplateDemo.Controls.Add(this.btnFunctionDemo);
            this.grpTicketTemplateDemo.Controls.Add(this.btnTextBoxDemo);
            this.grpTicketTemplateDemo.Location = new System.Drawing.Point(245, 12);
            this.grpTicketTemplateDemo.Name = "grpTicketTemplateDemo";
            this.grpTicketTemplateDemo.Size = new System.Drawing.Size(226, 428);
            this.grpTicketTemplateDemo.TabIndex = 1;
            this.grpTicketTemplateDemo.TabStop = false;
            this.grpTicketTemplateDemo.Text = "票据模板特性示例";
            this.toolTip.SetToolTip(this.grpTicketTemplateDemo, "票据模板特性示例");
            // 
            // btnExit
            // 
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.Location = new System.Drawing.Point(16, 350);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(191, 31);
            this.btnExit.TabIndex = 11;
            this.btnExit.Text = "关    闭";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnBatOperator_C
            // 
            this.btnBatOperator_C.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBatOperator_C.Location = new System.Drawing.Point(16, 20);
            this.btnBatOperator_C.Name = "btnBatOperator_C";
            this.btnBatOperator_C.Size = new System.Drawing.Size(191, 31);
            this.btnBatOperator_C.TabIndex = 0;
            this.btnBatOperator_C.Text = "数据源批量处理示例";
            this.toolTip.SetToolTip(this.btnBatOperator_C, "批量处理示例");
            this.btnBatOperator_C.UseVisualStyleBackColor = true;
            this.btnBatOperator_C.Click += new System.EventHandler(this.btnBatOperator_C_Click);
            // 
            // btnZXZJBKTZD
            // 
            this.btnZXZJBKTZD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnZXZJBKTZD.Location = new System.Drawing.Point(16, 276);
            this.btnZXZJBKTZD.Name = "btnZXZJBKTZD";
            this.btnZXZJBKTZD.Size = new System.Drawing.Size(191, 31);
            this.btnZXZJBKTZD.TabIndex = 10;
            this.btnZXZJBKTZD.Text = "专项资金拨款通知单";
            this.btnZXZJBKTZD.UseVisualStyleBackColor = true;
            this.btnZXZJBKTZD.Click += new System.EventHandler(this.btnZXZJBKTZD_Click);
            // 
            // btnXJZP
            // 
            this.btnXJZP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnXJZP.Location = new System.Drawing.Point(16, 240);
            this.btnXJZP.Name = "btnXJZP";
            this.btnXJZP.Size = new System.Drawing.Size(191, 31);
            this.btnXJZP.TabIndex = 9;
            this.btnXJZP.Text = "现金支票";
            this.btnXJZP.UseVisualStyleBackColor = true;
            this.btnXJZP.Click += new System.EventHandler(this.btnXJZP_Click);
            // 
            // grpTicketControlDemo
            // 
            this.grpTicketControlDemo.Controls.Add(this.btnGetTemplateInfo_C);
            this.grpTicketControlDemo.Controls.Add(this.btnGetSetControlValue_C);
            this.grpTicketControlDemo.Controls.Add(this.btnFormDisplay_C);
            this.grpTicketControlDemo.Controls.Add(this.btnPrintPreview_C);
            this.grpTicketControlDemo.Controls.Add(this.btnGetSetTemplateValue_C);
            this.grpTicketControlDemo.Location = new System.Drawing.Point(7, 267);
            this.grpTicketControlDemo.Name = "grpTicketControlDemo";
            this.grpTicketControlDemo.Size = new System.Drawing.Size(226, 210);
            this.grpTicketControlDemo.TabIndex = 2;
            this.grpTicketControlDemo.TabStop = false;
            this.grpTicketControlDemo.Text = "票据控件(TicketPanel)示例";
            this.toolTip.SetToolTip(this.grpTicketControlDemo, "票据控件(TicketPanel)示例");
            // 
            // btnDesignTemplate
            // 
            this.btnDesignTemplate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDesignTemplate.Location = new System.Drawing.Point(16, 313);
            this.btnDesignTemplate.Name = "btnDesignTemplate";
            this.btnDesignTemplate.Size = new System.Drawing.Size(191, 31);
            this.btnDesignTemplate.TabIndex = 12;
            this.btnDesignTemplate.Text = "运行时调用设计器修改模板";
            this.btnDesignTemplate.UseVisualStyleBackColor = true;
            this.btnDesignTemplate.Click += new System.EventHandler(this.btnDesignTemplate_Click);
            // 
            // MainDemoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(490, 492);
            this.Controls.Add(this.grpTicketTemplateDemo);
            this.Controls.Add(this.grpTicketControlDemo);
            this.Controls.Add(this.grpTicketServiceDemo);
            this.Name = "MainDemoForm";
            this.Text = "票据开发库演示程序";
            this.grpTicketServiceDemo.ResumeLayout(false);
            this.grpTicketTemplateDemo.ResumeLayout(false);
            this.grpTicketControlDemo.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run before the form is shown, because until then every button
        /// field is null and no Click handler is attached.
        /// </summary>
        public MainDemoForm()
		{
			InitializeComponent();
		}

        private void btnGetTemplateInfo_I_Click(object sender, System.EventArgs e)
        {
            // Show opens the window modelessly with no owner set, so this launcher stays usable.
            // Each click creates a new instance, so clicking twice opens two independent windows.
            new NordaTor.TMS.LibraryDemo.TicketService.GetTemplateInfoForm().Show();
        }

        private void btnDisplay_I_Click(object sender, System.EventArgs e)
        {
            new NordaTor.TMS.LibraryDemo.TicketService.DisplayTemplateForm().Show();
        }

        private void btnPrintPreview_I_Click(object sender, System.EventArgs e)
        {
            new NordaTor.TMS.LibraryDemo.TicketService.PrintPreviewForm().Show();
        }

        private void btnGetSetTemplateValue_I_Click(object sender, System.EventArgs e)
        {
            new NordaTor.TMS.LibraryDemo.TicketService.TemplateVariableForm().Show();
        }

        private void btnGetSetControlValue_I_Click(object sender, System.EventArgs e)
        {
            new NordaTor.TMS.LibraryDemo.TicketService.SetControlValueForm().Show();
        }

        private void btnBatOperator_I_Click(object sender, System.EventArgs e)
        {
            new NordaTor.TMS.LibraryDemo.TicketService.BatOperatorForm().Show();
        }

        private void btnGetTemplateInfo_C_Click(object sender, System.EventArgs e)
        {
            // ShowDialog is modal: this launcher is blocked until the opened form closes. This
            // handler and btnFormDisplay_C_Click are the only modal ones here; every other handler
            // uses Show.
            new NordaTor.TMS.LibraryDemo.TicketPanel.GetTemplateInfoForm().ShowDialog();
        }

        private void btnFormDisplay_C_Click(object sender, System.EventArgs e)
        {
            new NordaTor.TMS.LibraryDemo.TicketPanel.DisplayTemplateForm().ShowDialog();
        }

        private void btnPrintPreview_C_Click(object sender, System.EventArgs e)
        {
            new NordaTor.TMS.LibraryDemo.TicketPanel.PrintPreviewForm().Show();
        }

        private void btnGetSetTemplateValue_C_Click(object sender, System.EventArgs e)
        {
            new NordaTor.TMS.LibraryDemo.TicketPanel.TemplateVariableForm().Show();
        }

        private void btnGetSetControlValue_C_Click(object sender, System.EventArgs e)
        {
            new NordaTor.TMS.LibraryDemo.TicketPanel.SetControlValueForm().Show();
        }

        private void btnBatOperator_C_Click(object sender, System.EventArgs e)
        {
            new NordaTor.TMS.LibraryDemo.TicketPanel.BatOperatorForm().Show();
        }

        private void btnTextBoxDemo_Click(object sender, System.EventArgs e)
        {
            // The path is TemplateBasePath, then the sample-template folder, then the file name.
            // For example, a base of C:\T yields C:\T\示例模板\文本框控件演示.tic. The file's existence is
            // not checked here, so a missing template surfaces inside ControlDemoForm.
            string fileName = Path.Combine(TemplateBasePath, "示例模板", "文本框控件演示.tic");
            new NordaTor.TMS.LibraryDemo.TicketPanel.ControlDemoForm(fileName).Show();
        }

        private void btnNumberControlDemo_Click(object sender, System.EventArgs e)
        {
            string fileName = Path.Combine(TemplateBasePath, "示例模板", "数值框控件演示.tic");
            // Same pattern as the text box demo. Only the template file name differs between these
            // five handlers.
            new NordaTor.TMS.LibraryDemo.TicketPanel.ControlDemoForm(fileName).Show();
        }

        private void btnDateControlDemo_Click(object sender, System.EventArgs e)
        {
            string fileName = Path.Combine(TemplateBasePath, "示例模板", "日期控件演示.tic");
            new NordaTor.TMS.LibraryDemo.TicketPanel.ControlDemoForm(fileName).Show();
        }

        private void btnCurrencyDemo_Click(object sender, System.EventArgs e)
        {
            string fileName = Path.Combine(TemplateBasePath, "示例模板", "金额控件演示.tic");
            new NordaTor.TMS.LibraryDemo.TicketPanel.ControlDemoForm(fileName).Show();
        }

        private void btnFunctionDemo_Click(object sender, System.EventArgs e)
        {
            string fileName = Path.Combine(TemplateBasePath, "示例模板", "常用函数演示.tic");
            new NordaTor.TMS.LibraryDemo.TicketPanel.ControlDemoForm(fileName).Show();
        }

        private void btnZXZJBKTZD_Click(object sender, System.EventArgs e)
        {
            // Unlike the control demos, this dedicated form receives no template path from the
            // launcher.
            new NordaTor.TMS.LibraryDemo.TicketPanel.ZXZJBKTZDForm().Show();
        }

        private void btnXJZP_Click(object sender, System.EventArgs e)
        {
            new NordaTor.TMS.LibraryDemo.TicketPanel.XJZPForm().Show();
        }

        private void btnDesignTemplate_Click(object sender, EventArgs e)
        {
            // Opens the runtime template designer modelessly. Any template it edits is not
            // reloaded by forms already open from this launcher.
            new NordaTor.TMS.LibraryDemo.TicketPanel.DesignTemplate().Show();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Closes only this launcher. Forms opened with Show were given no owner, so they are
            // not closed by this call.
            this.Close();
        }
    }
}
