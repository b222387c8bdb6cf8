/*
 * Gives a WinForms PropertyGrid a way to reach the current data source and template variables
 * without holding them. Whoever owns the grid subscribes to GetDataSourceAndTemplate. Each read of
 * DataSource or TemplateVariables raises that event with a fresh argument object. The handler
 * fills it, and the getter returns the matching field. Nothing is cached, so every read reflects
 * what the handler supplies at that moment.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;

namespace NordaTor.TMS.Common.ControlPropertyManage
{
    /// <summary>
    /// 属性表格类。
    /// </summary>
    public class ControPropertyGrid : PropertyGrid
    {
        #region 内部属性定义

        /// <summary>
        /// 组件容器。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 获取数据源和模板的事件处理程序。
        /// </summary>
        private GetDataSourceAndTemplateEventHandler mGetDataSourceAndTemplate;      


        #endregion


        #region 外部可访问属性定义

        /// <summary>
        /// 数据源，由 mGetDataSourceAndTemplate 获得。
        /// 被 TMS.Common.ControlPropertyManage.SpecialProperty.DataSourceTypeEditor，
        /// TMS.Common.ControlPropertyManage.SpecialProperty.MemberDefineTypeEditor，
        /// TMS.Common.ControlPropertyManage.SpecialProperty.ArrayDefineTypeEditor 使用。
        /// </summary>
        public NordaTor.TMS.Common.DataSourceDefine.DataSource DataSource
        {
            // Raises the event on every read rather than caching, so two reads in a row can return
            // different objects if the handler's answer changes.
            get
            {
                try
                {
                    // With no subscriber the getter returns null instead of throwing, so callers
                    // of DataSource must handle null.
                    if (this.mGetDataSourceAndTemplate != null)
                    {
                        // A new args object per read means handlers never see values left over
                        // from a previous request; with several handlers attached, all run on this
                        // same object and the last value written wins.
                        GetDataSourceAndTemplateArgs e = new GetDataSourceAndTemplateArgs();
                        this.mGetDataSourceAndTemplate(e);
                        return e.DataSource;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (Exception exp)
                {
                    // Any exception from a handler is logged to the error log file and swallowed,
                    // so the caller sees null exactly as in the no-handler case.
                    Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, ".NordaTor.TMS.Common.ControlPropertyManage.DataSource属性的Get方法 出现错误！\r\n错误信息：" + exp.Message);
                    return null;
                }
            }
        }

        /// <summary>
        /// 模版变量集合，由 mGetDataSourceAndTemplate 获得。
        /// 被 TMS.Common.ControlPropertyManage.SpecialProperty.TemplateVariableTypeEditor 使用。
        /// </summary>
        public System.Collections.Generic.List<NordaTor.TMS.Common.DataSourceDefine.TemplateVariable> TemplateVariables
        {
            // Works like DataSource but returns the TemplateVariables field of the args; it also
            // raises the event once per read and gives null on no handler or on error.
            get
            {
                try
                {
                    if (this.mGetDataSourceAndTemplate != null)
                    {
                        GetDataSourceAndTemplateArgs e = new GetDataSourceAndTemplateArgs();
                        this.mGetDataSourceAndTemplate(e);
                        return e.TemplateVariables;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (Exception exp)
                {
                    Utility.ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, ".NordaTor.TMS.Common.ControlPropertyManage.TemplateVariables属性的Get方法 出现错误！\r\n错误信息：" + exp.Message);
                    return null;
                }
            }
        }

        #endregion


        #region 事件定义

        /// <summary>
        /// 获取数据源和模板的事件。
        /// </summary>
        public event GetDataSourceAndTemplateEventHandler GetDataSourceAndTemplate
        {
            // Synchronized locks on this instance for add and remove, so concurrent
            // subscribe/unsubscribe calls cannot lose a handler during the delegate combine.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.mGetDataSourceAndTemplate += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.mGetDataSourceAndTemplate -= value;
            }
        }

        #endregion


        #region 构造函数定义

        /// <summary>
        /// 属性表格类的构造函数。
        /// </summary>
        public ControPropertyGrid()
        {
            // Must run before the grid is used so that the components container exists for
            // Dispose.
            InitializeComponent();
        }

        #endregion


        #region 组件设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose (disposing == true),
            // never from a finalizer path; the base grid is disposed in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion
    }
}
