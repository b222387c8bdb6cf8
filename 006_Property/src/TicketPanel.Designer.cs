using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;

using NordaTor.TMS.Common.Controls;

namespace NordaTor.TMS.DevLibrary
{
    partial class TicketPanel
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
            this.ticketControl = new NordaTor.TMS.DevLibrary.TicketControl();
            this.SuspendLayout();
            // 
            // ticketControl
            // 
            this.ticketControl.AlignLineLists = null;
            this.ticketControl.BackColor = System.Drawing.SystemColors.Window;
            ControlList controlList1 = new ControlList();
            this.ticketControl.ControlList = controlList1;
            this.ticketControl.CreateTableSQL = "";
            this.ticketControl.DataSource = null;
            this.ticketControl.DataSumDefines = null;
            this.ticketControl.DesignAreaHeight = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.ticketControl.DesignAreaWidth = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.ticketControl.DR = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ticketControl.DrawNetRectangle = false;
            this.ticketControl.GridColor = System.Drawing.Color.LightGray;
            this.ticketControl.GridSize = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.ticketControl.HSeparatorCount = 1;
            this.ticketControl.Location = new System.Drawing.Point(0, 0);
            this.ticketControl.Name = "ticketControl";
            this.ticketControl.NetRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.ticketControl.OwnerForm = null;
            this.ticketControl.PrintOffsetX = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ticketControl.PrintOffsetY = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ticketControl.Size = new System.Drawing.Size(1000, 500);
            this.ticketControl.TabIndex = 0;
            this.ticketControl.TemplateVariables = null;
            this.ticketControl.TicketDetail = "";
            this.ticketControl.TicketNOControl = "";
            this.ticketControl.TicketTemplateName = "";
            this.ticketControl.Paint += new System.Windows.Forms.PaintEventHandler(this.ticketControl_Paint);
            // 
            // TicketPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.ticketControl);
            this.Name = "TicketPanel";
            this.Size = new System.Drawing.Size(1033, 534);
            this.Load += new System.EventHandler(this.TicketPanel_Load);
            this.Scroll += new System.Windows.Forms.ScrollEventHandler(this.TicketPanel_Scroll);
            this.ResumeLayout(false);

        }

        #endregion

        private TicketControl ticketControl;


        #region 公共事件：子控件点击、离开、进入、双击、鼠标点击、鼠标按下、鼠标抬起、鼠标移动，按键按下、按键抬起、按键按下与弹起的成对出现

        /// <summary>
        ///  将从子控件的 Click 事件发生
        /// </summary>
        public event EventHandler TicketAreaClick;

        /// <summary>
        /// 将从子控件的 MouseClick 事件发生
        /// </summary>
        public event MouseEventHandler TicketAreaMouseClick;

        /// <summary>
        /// 将从子控件的 DoubleClick 事件发生
        /// </summary>
        public event System.EventHandler TicketAreaDoubleClick;

        /// <summary>
        /// 将从子控件的 MouseDown 事件发生
        /// </summary>
        public event MouseEventHandler TicketAreaMouseDown;

        /// <summary>
        /// 将从子控件的 MouseUp 事件发生
        /// </summary>
        public event MouseEventHandler TicketAreaMouseUp;

        /// <summary>
        /// 将从子控件的 MouseEnter 事件发生
        /// </summary>
        public event EventHandler TicketAreaMouseEnter;

        /// <summary>
        /// 将从子控件的 MouseLeave 事件发生
        /// </summary>
        public event EventHandler TicketAreaMouseLeave;

        /// <summary>
        /// 将从子控件的 MouseMove 事件发生
        /// </summary>
        public event System.Windows.Forms.MouseEventHandler TicketAreaMouseMove;

        /// <summary>
        /// 将从子控件的 KeyDown 事件发生
        /// </summary>
        public event System.Windows.Forms.KeyEventHandler TicketAreaKeyDown;

        /// <summary>
        /// 将从子控件的 KeyUp 事件发生
        /// </summary>
        public event System.Windows.Forms.KeyEventHandler TicketAreaKeyUp;

        /// <summary>
        /// 将从子控件的 KeyPress 事件发生
        /// </summary>
        public event System.Windows.Forms.KeyPressEventHandler TicketAreaKeyPress;
        #endregion //#region 公共事件：子控件点击、离开、进入、双击、鼠标点击、鼠标按下、鼠标抬起、鼠标移动，按键按下、按键抬起、按键按下与弹起的成对出现



    }
}
