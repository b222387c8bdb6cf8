/*
 * A demonstration window that loads a ticket template through an ITicketService, paints it in a
 * panel, and shows or changes template and control properties. The Load button creates the service
 * and caches the template property, and only after that succeeds are the other buttons enabled,
 * because each of their handlers calls the service. Read handlers turn the returned property
 * objects into text by reflection and put it in the multiline text box. Write handlers change a
 * property object, pass it back to the service and refresh the panel, so the Paint handler redraws
 * the ticket from the service. Every handler catches exceptions and reports them in a message box,
 * except painting, which writes them to the console.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using NordaTor.TMS.DevLibrary;
using NordaTor.TMS.DevLibrary.Property;

namespace NordaTor.TMS.LibraryDemo.TicketService
{
    /// <summary>
    /// Holds the service and the cached template property as state shared between the click
    /// handlers and the panel's Paint handler.
    /// </summary>
    internal class GetTemplateInfoForm : BaseForm
    {
        private Button btnGetAllControlProperties;
        private Button btnGetTextControlProperties;
        private Button btnGetPropertyByName;
        private Button btnGetSetTemplateProperty;
        private Panel pnlTicket;
        private Button btnLoad;
        private Button btnClose;
        private Button btnGetControlPropertyByPosition;
        private Button btnSetControlProperty;
        /// <summary>
        /// Container checked by Dispose, which disposes it only when it is not null.
        /// </summary>
        private IContainer components = null;

        internal GetTemplateInfoForm()
        {
            InitializeComponent();            
            // The template path is fixed when the form is built, as TemplateBasePath combined with
            // a subfolder and a file name, so Load always opens the same file.
            mTemplateFileName = System.IO.Path.Combine(TemplateBasePath, "示例模板", "获取模板信息示例.tic");
        }
        #region 内部成员
        #region 字段
        private TextBox txtTemplateInfo;
        private OpenFileDialog openFileDialog;

        /// <summary>
        /// Path read through TemplateFileName when the service is created.
        /// </summary>
        private string mTemplateFileName;
        /// <summary>
        /// Null until Load succeeds, and assigned only in btnLoad_Click.
        /// </summary>
        private ITicketService mTicketService;
        /// <summary>
        /// Cached template property that the Paint handler uses for the template's background
        /// colour and pixel size; it is refreshed after Load and after the template property is
        /// changed.
        /// </summary>
        private TemplateProperty mTemplateProperty;
        #endregion

        #region 属性
        private string TemplateFileName
        {
            get { return mTemplateFileName; }
        }
        /// <summary>
        /// 获取 ITicketService 实例
        /// </summary>
        private ITicketService TicketService
        {
            get { return mTicketService; }
        }
        /// <summary>
        /// 获取、设置 模板属性
        /// </summary>
        private TemplateProperty TemplateProperty
        {
            get { return mTemplateProperty; }
            set { mTemplateProperty = value; }
        }
        #endregion

        #region 方法
        private void btnLoad_Click(object sender, EventArgs e)
        {
            try
            {
                // The factory receives this form, the template path and the license string. If it
                // or the next call throws, the catch shows a message and none of the buttons below
                // are enabled, since the designer starts them disabled.
                mTicketService = TicketServiceFactory.GetTicketService(this, TemplateFileName, DemoLicenseString);
                this.TemplateProperty = this.TicketService.GetTemplateProperty();
                // Refresh makes the panel repaint now that TemplateProperty is set, so the ticket
                // appears.
                this.pnlTicket.Refresh();
                btnGetSetTemplateProperty.Enabled = true;
                btnGetAllControlProperties.Enabled = true;
                btnGetPropertyByName.Enabled = true;
                btnGetControlPropertyByPosition.Enabled = true;
                btnGetTextControlProperties.Enabled = true;
                btnSetControlProperty.Enabled = true;
            }
            catch (System.Exception exp)
            {
                MessageBox.Show(this, "加载模板出现错误！\r\n\r\n错误信息：" + exp.Message, "提示");
            }
        }

        private void pnlTicket_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Clears the invalidated area with the panel colour first, so parts outside the
                // template area don't keep old drawing.
                e.Graphics.FillRectangle(new SolidBrush(pnlTicket.BackColor), e.ClipRectangle);
                // Then fills a rectangle at the origin, sized by the template's pixel width and
                // height, with the template background, and the service draws the ticket on top.
                // Before Load, TemplateProperty is null, so this line throws and the catch writes
                // the message to the console, leaving only the panel colour painted.
                e.Graphics.FillRectangle(new SolidBrush(this.TemplateProperty.BackColor), new Rectangle(0, 0, this.TemplateProperty.GetPixWidth(), this.TemplateProperty.GetPixHeight()));
                this.TicketService.Display(e.Graphics);
            }
            catch (System.Exception exp)
            {
                Console.WriteLine("显示票据出现错误！\r\n\r\n错误信息：" + exp.Message);
            }
        }

        private void btnGetSetTemplateProperty_Click(object sender, EventArgs e)
        {
            try
            {
                ShowInfo("准备获取模板属性");
                // Reads a fresh property object from the service, both to display and to change,
                // rather than using the cached one.
                TemplateProperty templateProperty = this.TicketService.GetTemplateProperty();
                StringBuilder strBuilder = new StringBuilder();
                strBuilder.Append("模板属性信息：\r\n\r\n");
                strBuilder.Append(GetPropertyInfoString(templateProperty));
                this.txtTemplateInfo.Text = strBuilder.ToString();

                ShowInfo("准备设置模板属性：调整背景色");
                templateProperty.BackColor = Color.LightCyan;
                // The change takes effect only once the object is passed back to the service.
                TicketService.SetTemplateProperty(templateProperty);
                // Re-reads the template property so the cached copy used by the Paint handler has
                // the new background colour before the panel repaints.
                this.TemplateProperty = this.TicketService.GetTemplateProperty();
                this.pnlTicket.Refresh();
            }
            catch (System.Exception exp)
            {
                MessageBox.Show(this, "获取模板属性时出现异常！异常信息：" + exp.Message, "提示");
            }
        }

        private void btnGetAllControlProperties_Click(object sender, EventArgs e)
        {
            try
            {                
                // Each control gets its name as a heading, followed by the reflected list of its
                // properties.
                List<ControlPropertyBase> propertyList = this.TicketService.GetAllControlProperties();
                StringBuilder strBuilder = new StringBuilder();
                strBuilder.Append("所有控件的属性信息：\r\n\r\n");
                for (int i = 0; i < propertyList.Count; i++)
                {
                    strBuilder.Append("控件：").Append(propertyList[i].Name).Append("\r\n\r\n");
                    strBuilder.Append(GetPropertyInfoString(propertyList[i]));
                }
                this.txtTemplateInfo.Text = strBuilder.ToString();
            }
            catch (System.Exception exp)
            {
                MessageBox.Show(this, "获取所有控件的属性信息时出现异常！异常信息：" + exp.Message, "提示");
            }
        }

        private void btnGetTextControlProperties_Click(object sender, EventArgs e)
        {
            try
            {
                // Asks the service for only the properties of type TextControlProperty; an empty
                // list leaves just the heading in the text box.
                List<TextControlProperty> txtCtrlPropertyList = this.TicketService.GetPropertyByControlType<TextControlProperty>();
                StringBuilder strBuilder = new StringBuilder();
                strBuilder.Append("文本控件属性信息：\r\n\r\n");
                for (int i = 0; i < txtCtrlPropertyList.Count; i++)
                {
                    strBuilder.Append("文本控件：").Append(txtCtrlPropertyList[i].Name).Append("\r\n\r\n");
                    strBuilder.Append(GetPropertyInfoString(txtCtrlPropertyList[i]));
                }
                this.txtTemplateInfo.Text = strBuilder.ToString();
            }
            catch (System.Exception exp)
            {
                MessageBox.Show(this, "获取文本控件信息时出现异常！异常信息：" + exp.Message, "提示");
            }
        }

        private void btnGetPropertyByName_Click(object sender, EventArgs e)
        {
            try
            {                
                // Looks the control up by its fixed name; if the control found is of another type,
                // the cast throws and the catch shows the message.
                CurrencyControlProperty ctrlProperty = (CurrencyControlProperty)this.TicketService.GetOneControlProperty("currency0");
                StringBuilder strBuilder = new StringBuilder();
                strBuilder.Append("金额控件属性信息：\r\n\r\n");
                strBuilder.Append("金额控件：").Append(ctrlProperty.Name).Append("\r\n\r\n");
                strBuilder.Append(GetPropertyInfoString(ctrlProperty));
                this.txtTemplateInfo.Text = strBuilder.ToString();
            }
            catch (System.Exception exp)
            {
                MessageBox.Show(this, "获取金额控件信息时出现异常！异常信息：" + exp.Message, "提示");
            }
        }

        private void btnGetControlPropertyByPosition_Click(object sender, EventArgs e)
        {
            try
            {
                StringBuilder strBuilder = new StringBuilder();

                #region 获取 [6.8mm, 46.4mm] 位置的控件
                ShowInfo("获取模板上 [6.8mm, 46.4mm] 位置的控件");
                // The decimal overload is called with coordinates that the messages label as
                // millimetres; the later integer overload is called with ones labelled as pixels.
                ControlPropertyBase ctrlProperty = this.TicketService.GetPropertyByPosition(6.8M, 46.4M);
                // A null result means there is no control at that point. A control whose
                // TypeIdentity is not "Number" is neither reported nor shown.
                if (ctrlProperty == null)
                {
                    ShowInfo("模板的[6.8mm, 46.4mm] 位置没有控件。");
                }
                else if (ctrlProperty.TypeIdentity == "Number")
                {
                    NumberControlProperty numberCtrlProperty = (NumberControlProperty)ctrlProperty;
                    strBuilder.Append("模板的[6.8mm, 46.4mm] 位置是数值控件，控件的属性信息：\r\n\r\n");
                    strBuilder.Append("数值控件：").Append(numberCtrlProperty.Name).Append("\r\n\r\n");
                    strBuilder.Append(GetPropertyInfoString(numberCtrlProperty));
                    this.txtTemplateInfo.Text = strBuilder.ToString();
                }
                #endregion

                #region 获取 [34pix, 275pix] 位置的控件
                ShowInfo("获取模板上 [34pix, 275pix] 位置的控件");
                ctrlProperty = null;
                // Same lookup by pixel position; only a control whose TypeIdentity is "ComboBox"
                // is cast and shown.
                ctrlProperty = this.TicketService.GetPropertyByPosition(34, 275);
                if (ctrlProperty == null)
                {
                    ShowInfo("模板的[34pix, 275pix] 位置没有控件。");
                }
                else if (ctrlProperty.TypeIdentity == "ComboBox")
                {
                    ComboboxControlProperty ctrlComboboxProperty = (ComboboxControlProperty)ctrlProperty;
                    // Clears the text from the first lookup so the box shows only the combo box.
                    // If the first lookup found a number control and this one finds nothing, the
                    // box keeps the first result.
                    strBuilder.Length = 0;
                    strBuilder.Append("模板的[34pix, 275pix] 位置是下拉列表控件，控件的属性信息：\r\n\r\n");
                    strBuilder.Append("下拉列表控件：").Append(ctrlComboboxProperty.Name).Append("\r\n\r\n");
                    strBuilder.Append(GetPropertyInfoString(ctrlComboboxProperty));
                    this.txtTemplateInfo.Text = strBuilder.ToString();
                }
                #endregion
            }
            catch (System.Exception exp)
            {
                MessageBox.Show(this, "根据位置获取控件属性信息时出现异常！异常信息：" + exp.Message, "提示");
            }
        }

        private void btnSetControlProperty_Click(object sender, EventArgs e)
        {
            try
            {                
                // The same property object is changed and sent back four times, so each step keeps
                // the earlier changes: the new text and blue background remain after the control
                // is hidden and shown again.
                LabelControlProperty ctrlProperty = (LabelControlProperty)this.TicketService.GetOneControlProperty("label0");
                
                ShowInfo("将标签控件的文本设置为“开发库演示程序”");
                ctrlProperty.Text = "开发库演示程序";
                // Each SetControlProperty is followed by Refresh, so the panel repaints with the
                // change before the next step.
                TicketService.SetControlProperty(ctrlProperty);
                this.pnlTicket.Refresh();
                
                ShowInfo("将标签控件的背景色设置为蓝色。");
                ctrlProperty.BackColor = Color.Blue;
                TicketService.SetControlProperty(ctrlProperty);
                this.pnlTicket.Refresh();

                ShowInfo("隐藏标签控件");
                ctrlProperty.Visible = false;
                TicketService.SetControlProperty(ctrlProperty);
                this.pnlTicket.Refresh();

                ShowInfo("显示标签控件");
                ctrlProperty.Visible = true;
                TicketService.SetControlProperty(ctrlProperty);
                this.pnlTicket.Refresh();
            }
            catch (System.Exception exp)
            {
                MessageBox.Show(this, "根据位置获取控件属性信息时出现异常！异常信息：" + exp.Message, "提示");
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 获取属性对象信息的字符串 
        /// </summary>
        /// <param name="propertyObject">属性对象</param>
        private string GetPropertyInfoString(Object propertyObject)
        {
            // Lists every public instance property of the object's runtime type, so derived
            // property classes show their own members as well as inherited ones.
            StringBuilder strBuilder = new StringBuilder();
            System.Type objType = propertyObject.GetType();
            PropertyInfo[] pInfos = objType.GetProperties(BindingFlags.Public | BindingFlags.Instance);
            // Each property produces three lines: its name, its value and a blank separator.
            for (int i = 0; i < pInfos.Length; i++)
            {
                strBuilder.Append("    属性名称：").Append(pInfos[i].Name).Append("\r\n");
                strBuilder.Append("    属性值：");
                Object val = pInfos[i].GetValue(propertyObject, null);
                // A null value is written as an empty value line, so the three-line layout per
                // property stays the same.
                if (val != null)
                    strBuilder.Append(val.ToString()).Append("\r\n");
                else
                    strBuilder.Append("").Append("\r\n");
                strBuilder.Append("\r\n");
            }
            return strBuilder.ToString();
        }
        #endregion
        #endregion

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only when disposing is true, that is, on an explicit
            // dispose; the base form gets the call with the same flag either way.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GetTemplateInfoForm));
            this.txtTemplateInfo = new System.Windows.Forms.TextBox();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.btnGetAllControlProperties = new System.Windows.Forms.Button();
            this.btnGetTextControlProperties = new System.Windows.Forms.Button();
            this.btnGetPropertyByName = new System.Windows.Forms.Button();
            this.btnGetSetTemplateProperty = new System.Windows.Forms.Button();
            this.pnlTicket = new System.Windows.Forms.Panel();
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnGetControlPropertyByPosition = new System.Windows.Forms.Button();
            this.btnSetControlProperty = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtTemplateInfo
            // 
            this.txtTemplateInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTemplateInfo.Location = new System.Drawing.Point(330, 65);
            this.txtTemplateInfo.Multiline = true;
            this.txtTemplateInfo.Name = "txtTemplateInfo";
            this.txtTemplateInfo.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtTemplateInfo.Size = new System.Drawing.Size(403, 500);
            this.txtTemplateInfo.TabIndex = 9;
            this.txtTemplateInfo.WordWrap = false;
            // 
            // btnGetAllControlProperties
            // 
            this.btnGetAllControlProperties.Enabled = false;
            this.btnGetAllControlProperties.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGetAllControlProperties.Location = new System.Drawing.Point(303, 3);
            this.btnGetAllControlProperties.Name = "btnGetAllControlProperties";
            this.btnGetAllControlProperties.Size = new System.Drawing.Size(159, 27);
            this.btnGetAllControlProperties.TabIndex = 2;
            this.btnGetAllControlProperties.Text = "获取所有控件的属性信息";
            this.btnGetAllControlProperties.UseVisualStyleBackColor = true;
            this.btnGetAllControlProperties.Click += new System.EventHandler(this.btnGetAllControlProperties_Click);
            // 
            // btnGetTextControlProperties
            // 
            this.btnGetTextControlProperties.Enabled = false;
            this.btnGetTextControlProperties.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGetTextControlProperties.Location = new System.Drawing.Point(303, 34);
            this.btnGetTextControlProperties.Name = "btnGetTextControlProperties";
            this.btnGetTextControlProperties.Size = new System.Drawing.Size(159, 27);
            this.btnGetTextControlProperties.TabIndex = 6;
            this.btnGetTextControlProperties.Text = "获取文本控件的属性信息";
            this.btnGetTextControlProperties.UseVisualStyleBackColor = true;
            this.btnGetTextControlProperties.Click += new System.EventHandler(this.btnGetTextControlProperties_Click);
            // 
            // btnGetPropertyByName
            // 
            this.btnGetPropertyByName.Enabled = false;
            this.btnGetPropertyByName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGetPropertyByName.Location = new System.Drawing.Point(471, 3);
            this.btnGetPropertyByName.Name = "btnGetPropertyByName";
            this.btnGetPropertyByName.Size = new System.Drawing.Size(159, 27);
            this.btnGetPropertyByName.TabIndex = 3;
            this.btnGetPropertyByName.Text = "根据控件名称获取属性信息";
            this.btnGetPropertyByName.UseVisualStyleBackColor = true;
            this.btnGetPropertyByName.Click += new System.EventHandler(this.btnGetPropertyByName_Click);
            // 
            // btnGetSetTemplateProperty
            // 
            this.btnGetSetTemplateProperty.Enabled = false;
            this.btnGetSetTemplateProperty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGetSetTemplateProperty.Location = new System.Drawing.Point(135, 3);
            this.btnGetSetTemplateProperty.Name = "btnGetSetTemplateProperty";
            this.btnGetSetTemplateProperty.Size = new System.Drawing.Size(159, 27);
            this.btnGetSetTemplateProperty.TabIndex = 1;
            this.btnGetSetTemplateProperty.Text = "获取、设置模板属性";
            this.btnGetSetTemplateProperty.UseVisualStyleBackColor = true;
            this.btnGetSetTemplateProperty.Click += new System.EventHandler(this.btnGetSetTemplateProperty_Click);
            // 
            // pnlTicket
            // 
            this.pnlTicket.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTicket.Location = new System.Drawing.Point(13, 65);
            this.pnlTicket.Name = "pnlTicket";
            this.pnlTicket.Size = new System.Drawing.Size(311, 500);
            this.pnlTicket.TabIndex = 8;
            this.pnlTicket.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlTicket_Paint);
            // 
            // btnLoad
            // 
            this.btnLoad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLoad.Location = new System.Drawing.Point(13, 3);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(116, 27);
            this.btnLoad.TabIndex = 0;
            this.btnLoad.Text = "加载票据";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnClose
            // 
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Location = new System.Drawing.Point(13, 34);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(116, 27);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "关    闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnGetControlPropertyByPosition
            // 
            this.btnGetControlPropertyByPosition.Enabled = false;
            this.btnGetControlPropertyByPosition.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGetControlPropertyByPosition.Location = new System.Drawing.Point(135, 34);
            this.btnGetControlPropertyByPosition.Name = "btnGetControlPropertyByPosition";
            this.btnGetControlPropertyByPosition.Size = new System.Drawing.Size(159, 27);
            this.btnGetControlPropertyByPosition.TabIndex = 5;
            this.btnGetControlPropertyByPosition.Text = "根据位置获取控件属性信息";
            this.btnGetControlPropertyByPosition.UseVisualStyleBackColor = true;
            this.btnGetControlPropertyByPosition.Click += new System.EventHandler(this.btnGetControlPropertyByPosition_Click);
            // 
            // btnSetControlProperty
            // 
            this.btnSetControlProperty.Enabled = false;
            this.btnSetControlProperty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetControlProperty.Location = new System.Drawing.Point(471, 34);
            this.btnSetControlProperty.Name = "btnSetControlProperty";
            this.btnSetControlProperty.Size = new System.Drawing.Size(159, 27);
            this.btnSetControlProperty.TabIndex = 7;
            this.btnSetControlProperty.Text = "设置控件属性";
            this.btnSetControlProperty.UseVisualStyleBackColor = true;
            this.btnSetControlProperty.Click += new System.EventHandler(this.btnSetControlProperty_Click);
            // 
            // GetTemplateInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(746, 572);
            this.Controls.Add(this.btnSetControlProperty);
            this.Controls.Add(this.btnGetControlPropertyByPosition);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.pnlTicket);
            this.Controls.Add(this.btnGetPropertyByName);
            this.Controls.Add(this.btnGetTextControlProperties);
            this.Controls.Add(this.btnGetSetTemplateProperty);
            this.Controls.Add(this.btnGetAllControlProperties);
            this.Controls.Add(this.txtTemplateInfo);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "GetTemplateInfoForm";
            this.Text = "获取、设置模板及控件属性信息";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
