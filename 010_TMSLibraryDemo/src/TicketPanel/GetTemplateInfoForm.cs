/*
 * A Windows Forms demo that loads a ticket template into a TicketPanel, then reads and changes
 * template and control properties through the panel's property objects. Loading has to come first:
 * InitializeComponent leaves every button except load and close disabled, and only btnLoad_Click
 * enables them. Each query handler fetches property objects from the panel and renders them with
 * GetPropertyInfoString into txtTemplateInfo. The modifying handlers change a fetched object and
 * pass it back with a Set call. Every handler except close catches exceptions and reports them in
 * a message box, so they never escape to the form.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using System.Reflection;

namespace NordaTor.TMS.LibraryDemo.TicketPanel
{
    /// <summary>
    /// 获取模板信息示例
    /// </summary>
    class GetTemplateInfoForm : BaseForm
    {
        #region 私有字段
        /// <summary>
        /// Multiline box with word wrap off and both scroll bars. Each handler that writes here
        /// replaces the whole Text instead of appending.
        /// </summary>
        private System.Windows.Forms.TextBox txtTemplateInfo;
        private OpenFileDialog openFileDialog;
        private System.Windows.Forms.Button btnGetAllControlProperties;
        private System.Windows.Forms.Button btnGetTextControlProperties;
        private System.Windows.Forms.Button btnGetPropertyByName;
        private Button btnGetSetTemplateProperty;
        private Button btnLoad;
        private Button btnClose; 
        /// <summary>
        /// Library control that holds the loaded template. Every read and write of template or
        /// control properties in this form goes through it.
        /// </summary>
        private NordaTor.TMS.DevLibrary.TicketPanel ticketPanel;
        private Button btnGetControlPropertyByPosition;
        private Button btnSetControlProperty;
        private IContainer components = null;   //设计器变量
        #endregion

        #region 构造函数
        /// <summary>
        /// 获取模板信息示例
        /// </summary>
        internal GetTemplateInfoForm()
        {
            // Builds the controls and wires the Click handlers. The six query and set buttons
            // start disabled.
            InitializeComponent();
        }
        #endregion

        #region 控件事件
        // 加载模板
        private void btnLoad_Click(object sender, EventArgs e)
        {
            try
            {
                // The license string is assigned before the template file name. If either
                // assignment throws, control jumps to the catch and the buttons below stay
                // disabled.
                this.ticketPanel.LicString = DemoLicenseString;
                // TemplateBasePath comes from BaseForm and is joined with a subfolder and the
                // template file name.
                this.ticketPanel.TemplateFileName = Path.Combine(TemplateBasePath, "示例模板", "获取模板信息示例.tic");

                this.btnGetSetTemplateProperty.Enabled = true;
                this.btnGetAllControlProperties.Enabled = true;
                this.btnGetPropertyByName.Enabled = true;
                this.btnGetControlPropertyByPosition.Enabled = true;
                this.btnGetTextControlProperties.Enabled = true;
                this.btnSetControlProperty.Enabled = true;
            }
            catch (System.Exception exp)
            {
                MessageBox.Show(this, "加载出现错误！\r\n\r\n错误信息：" + exp.Message, "提示");
            }
        }

        // 获取模板属性
        private void btnGetSetTemplateProperty_Click(object sender, EventArgs e)
        {
            try
            {
                this.ShowInfo("准备获取模板属性");
                // The same object that is displayed is then changed and handed back, so the text
                // box shows the values from before the background change.
                NordaTor.TMS.DevLibrary.Property.TemplateProperty templateProperty = this.ticketPanel.GetTemplateProperty();
                StringBuilder sb = new StringBuilder();
                sb.Append("模板属性信息：\r\n\r\n");
                sb.Append(this.GetPropertyInfoString(templateProperty));
                this.txtTemplateInfo.Text = sb.ToString();

                this.ShowInfo("准备设置模板属性：调整背景色");
                templateProperty.BackColor = System.Drawing.Color.LightCyan;
                // The property object only takes effect on the panel once it is passed to
                // SetTemplateProperty. Changing BackColor alone does not apply it.
                this.ticketPanel.SetTemplateProperty(templateProperty);
            }
            catch (System.Exception exp)
            {
                MessageBox.Show(this, "获取模板信息时出现异常！异常信息：" + exp.Message, "提示");
            }

        }

        // 获取所有控件属性
        private void btnGetAllControlProperties_Click(object sender, EventArgs e)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                // If the template has no controls, the loop does nothing and only the heading is
                // shown.
                List<NordaTor.TMS.DevLibrary.Property.ControlPropertyBase> propertys = this.ticketPanel.GetAllControlProperties();
                sb.Append("所有控件的属性信息：\r\n\r\n");
                for (int i = 0; i < propertys.Count; i++)
                {
                    sb.Append("控件：").Append(propertys[i].Name).Append("\r\n\r\n");
                    sb.Append(this.GetPropertyInfoString(propertys[i]));
                }
                this.txtTemplateInfo.Text = sb.ToString();
            }
            catch (System.Exception exp)
            {
                MessageBox.Show(this, "获取所有控件的属性信息时出现异常！异常信息：" + exp.Message, "提示");
            }

        }

        // 获取指定类型的控件属性
        private void btnGetTextControlProperties_Click(object sender, EventArgs e)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                // The generic type argument narrows the result to text controls only. The result
                // is typed as TextControlProperty, so no cast is needed.
                List<NordaTor.TMS.DevLibrary.Property.TextControlProperty> propertys = this.ticketPanel.GetPropertyByControlType<NordaTor.TMS.DevLibrary.Property.TextControlProperty>();
                sb.Append("文本控件属性信息：\r\n\r\n");
                for (int i = 0; i < propertys.Count; i++)
                {
                    sb.Append("文本控件：").Append(propertys[i].Name).Append("\r\n\r\n");
                    sb.Append(this.GetPropertyInfoString(propertys[i]));
                }
                this.txtTemplateInfo.Text = sb.ToString();
            }
            catch (System.Exception exp)
            {
                MessageBox.Show(this, "获取文本控件信息时出现异常！异常信息：" + exp.Message, "提示");
            }

        }

        // 根据控件名称获取控件属性
        private void btnGetPropertyByName_Click(object sender, EventArgs e)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                // Looks up the control by its name in the template. If that control is not a
                // CurrencyControlProperty, the cast throws InvalidCastException, which the catch
                // below reports.
                NordaTor.TMS.DevLibrary.Property.CurrencyControlProperty property = (NordaTor.TMS.DevLibrary.Property.CurrencyControlProperty)this.ticketPanel.GetOneControlProperty("currency0");
                sb.Append("金额控件属性信息：\r\n\r\n");
                sb.Append("金额控件：").Append(property.Name).Append("\r\n\r\n");
                sb.Append(this.GetPropertyInfoString(property));
                this.txtTemplateInfo.Text = sb.ToString();
            }
            catch (System.Exception exp)
            {
                MessageBox.Show(this, "获取金额控件信息时出现异常！异常信息：" + exp.Message, "提示");
            }

        }

        // 根据位置获取控件属性
        private void btnGetControlPropertyByPosition_Click(object sender, EventArgs e)
        {
            try
            {
                StringBuilder sb = new StringBuilder();

                // 根据控件中心坐标位置获取控件属性信息
                this.ShowInfo("获取模板上 [6.8mm, 46.4mm] 位置的控件");
                // The decimal arguments (M suffix) pick the overload that takes millimetres, while
                // the int call further down takes pixels. Both locate a control by its centre
                // point.
                NordaTor.TMS.DevLibrary.Property.ControlPropertyBase controlProperty = this.ticketPanel.GetPropertyByPosition(6.8M, 46.4M);
                // A control whose TypeIdentity is anything other than "Number" is ignored here,
                // and the text box keeps its previous content.
                if (controlProperty == null)
                {
                    this.ShowInfo("模板的[6.8mm, 46.4mm] 位置没有控件。");
                }
                else if (controlProperty.TypeIdentity == "Number")
                {
                    NordaTor.TMS.DevLibrary.Property.NumberControlProperty property = (NordaTor.TMS.DevLibrary.Property.NumberControlProperty)controlProperty;
                    sb.Append("模板的[6.8mm, 46.4mm] 位置是数值控件，控件的属性信息：\r\n\r\n");
                    sb.Append("数值控件：").Append(property.Name).Append("\r\n\r\n");
                    sb.Append(this.GetPropertyInfoString(property));
                    this.txtTemplateInfo.Text = sb.ToString();
                }

                // 根据控件中心坐标位置获取控件属性信息
                this.ShowInfo("获取模板上 [34pix, 275pix] 位置的控件");
                controlProperty = null;
                // Integer arguments select the pixel overload. The variable is reused from the
                // first lookup.
                controlProperty = this.ticketPanel.GetPropertyByPosition(34, 275);
                if (controlProperty == null)
                {
                    this.ShowInfo("模板的[34pix, 275pix] 位置没有控件。");
                }
                else if (controlProperty.TypeIdentity == "ComboBox")
                {
                    NordaTor.TMS.DevLibrary.Property.ComboboxControlProperty property = (NordaTor.TMS.DevLibrary.Property.ComboboxControlProperty)controlProperty;
                    // Clears the builder so the number-control text from the first lookup is not
                    // repeated. If both lookups match, the text box ends up showing only the combo
                    // box text.
                    sb.Length = 0;
                    sb.Append("模板的[34pix, 275pix] 位置是下拉列表控件，控件的属性信息：\r\n\r\n");
                    sb.Append("下拉列表控件：").Append(property.Name).Append("\r\n\r\n");
                    sb.Append(this.GetPropertyInfoString(property));
                    this.txtTemplateInfo.Text = sb.ToString();
                }
            }
            catch (System.Exception exp)
            {
                MessageBox.Show(this, "根据位置获取控件属性信息时出现异常！异常信息：" + exp.Message, "提示");
            }

        }

        // 设置控件属性
        private void btnSetControlProperty_Click(object sender, EventArgs e)
        {
            try
            {
                // One property object is reused for four SetControlProperty calls, and each call
                // pushes all changes made so far. After the last call the label keeps the new text
                // and the blue background, and it is visible.
                NordaTor.TMS.DevLibrary.Property.LabelControlProperty property = (NordaTor.TMS.DevLibrary.Property.LabelControlProperty)this.ticketPanel.GetOneControlProperty("label0");

                this.ShowInfo("将标签控件的文本设置为“开发库演示程序”");
                property.Text = "开发库演示程序";
                this.ticketPanel.SetControlProperty(property);

                this.ShowInfo("将标签控件的背景色设置为蓝色。");
                property.BackColor = System.Drawing.Color.Blue;
                this.ticketPanel.SetControlProperty(property);

                this.ShowInfo("隐藏标签控件");
                property.Visible = false;
                this.ticketPanel.SetControlProperty(property);

                this.ShowInfo("显示标签控件");
                property.Visible = true;
                this.ticketPanel.SetControlProperty(property);

            }
            catch (System.Exception exp)
            {
                MessageBox.Show(this, "根据位置获取控件属性信息时出现异常！异常信息：" + exp.Message, "提示");
            }

        }

        // 关闭
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Dispose runs when the form closes.
            this.Close();
        }
        #endregion

        #region 其它方法
        /// <summary>
        /// 获取控件及属性值的文本描述
        /// </summary>
        /// <param name="propertyObject">控件或模板的属性类对象</param>
        /// <returns>返回控件或模板的属性类对象的属性及属性值的文本描述</returns>
        private string GetPropertyInfoString(object propertyObject)
        {
            // Builds one name/value block per property, with a blank line after each block. The
            // same helper serves template and control objects because it works on the runtime
            // type.
            StringBuilder sb = new StringBuilder();
            Type type = propertyObject.GetType();
            // GetProperties with no binding flags returns the public instance and static
            // properties of the runtime type, including inherited ones such as Name.
            PropertyInfo[] pInfo = type.GetProperties();
            for (int i = 0; i < pInfo.Length; i++)
            {
                sb.Append("    属性名称：").Append(pInfo[i].Name).Append("\r\n");
                // Calling ToString on the value means a property whose value is null throws
                // NullReferenceException. That exception propagates to the calling handler's
                // catch, which shows a message box instead of partial text.
                sb.Append("    属性值：").Append(pInfo[i].GetValue(propertyObject, null).ToString()).Append("\r\n");
                sb.Append("\r\n");
            }
            return sb.ToString();
        }

        /// <summary>
        /// 清理所有正在使用的资源。 
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit dispose (disposing true) and when
            // the container exists. base.Dispose is called in every case, last.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        // 组件设计器生成的代码
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GetTemplateInfoForm));
            this.txtTemplateInfo = new System.Windows.Forms.TextBox();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.btnGetAllControlProperties = new System.Windows.Forms.Button();
            this.btnGetTextControlProperties = new System.Windows.Forms.Button();
            this.btnGetPropertyByName = new System.Windows.Forms.Button();
            this.btnGetSetTemplateProperty = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.ticketPanel = new NordaTor.TMS.DevLibrary.TicketPanel();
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
            this.btnGetAllControlProperties.Location = new System.Drawing.Point(299, 3);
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
            this.btnGetTextControlProperties.Location = new System.Drawing.Point(299, 34);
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
            this.btnGetPropertyByName.Location = new System.Drawing.Point(464, 3);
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
            this.btnGetSetTemplateProperty.Location = new System.Drawing.Point(134, 3);
            this.btnGetSetTemplateProperty.Name = "btnGetSetTemplateProperty";
            this.btnGetSetTemplateProperty.Size = new System.Drawing.Size(159, 27);
            this.btnGetSetTemplateProperty.TabIndex = 1;
            this.btnGetSetTemplateProperty.Text = "获取、设置模板属性";
            this.btnGetSetTemplateProperty.UseVisualStyleBackColor = true;
            this.btnGetSetTemplateProperty.Click += new System.EventHandler(this.btnGetSetTemplateProperty_Click);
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
            // ticketPanel
            // 
            this.ticketPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ticketPanel.DataSource = null;
            this.ticketPanel.DataSourceIndex = -1;
            this.ticketPanel.Location = new System.Drawing.Point(13, 65);
            this.ticketPanel.Name = "ticketPanel";
            this.ticketPanel.PrintOffsetX = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ticketPanel.PrintOffsetY = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ticketPanel.Size = new System.Drawing.Size(307, 497);
            this.ticketPanel.TabIndex = 8;
            // 
            // btnGetControlPropertyByPosition
            // 
            this.btnGetControlPropertyByPosition.Enabled = false;
            this.btnGetControlPropertyByPosition.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGetControlPropertyByPosition.Location = new System.Drawing.Point(134, 34);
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
            this.btnSetControlProperty.Location = new System.Drawing.Point(464, 34);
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
            this.Controls.Add(this.ticketPanel);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnLoad);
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
