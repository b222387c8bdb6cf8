using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using NordaTor.Common.Expression.PhraseAnalyzer;
using NordaTor.TMS.Common;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.DataSourceDefine;
using NordaTor.TMS.Common.DesignArea;
using NordaTor.TMS.Common.SaversAndLoaders;
using NordaTor.TMS.DevLibrary;
using NordaTor.TMS.DevLibrary.Property;
using Xunit;

namespace TMS.Tests.DevLibrary
{
    /// <summary>A template panel the test fills and saves with 004's XmlSaver.</summary>
    internal class TemplatePanel : BaseControlPanel
    {
        protected override void InitControlList()
        {
            BaseControlsList = new BaseControlList();
        }

        public void Add(BaseControl control)
        {
            BaseControlsList.Add(control, 1);
        }
    }

    public class TicketServiceTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "tms-devlib-" + Guid.NewGuid().ToString("N"));
        private readonly string file;
        private readonly Form owner = new Form();

        public TicketServiceTests()
        {
            Directory.CreateDirectory(dir);
            file = Path.Combine(dir, "t.tic");

            TemplatePanel p = new TemplatePanel();
            p.Initialize(owner);
            p.InitializeFileds();
            p.DesignAreaWidth = 100;
            p.DesignAreaHeight = 60;
            p.TicketTemplateName = "测试";
            p.DataSource.DataSourceItems.Add(new DataSourceItem("Name", ExpressionValueTypes.String, "姓名"));
            p.DataSource.DataSourceItems.Add(new DataSourceItem("Age", ExpressionValueTypes.Integer, "年龄"));
            p.TemplateVariables.Add(new TemplateVariable("intAge", ExpressionValueTypes.Integer, "年龄", "0"));

            TextControl txtName = new TextControl(10, 10, 120, 24, "txtName");
            txtName.Formula = "Name";
            p.Add(txtName);
            TextControl txtPayee = new TextControl(10, 50, 120, 24, "txtPayee");
            txtPayee.Alias = "收款人";
            txtPayee.MustInputDataBeforePrint = true;
            p.Add(txtPayee);
            NumberControl numAge = new NumberControl(10, 90, 120, 24, "numAge");
            numAge.Formula = "intAge*2";
            p.Add(numAge);
            p.Add(new CurrencyControl(150, 10, 200, 40, "curRMB"));

            SaverFactory.GetSaver(TemplateFileFormat.Xml).Save(file, p);
        }

        public void Dispose()
        {
            owner.Dispose();
            Directory.Delete(dir, true);
        }

        private ITicketService Load()
        {
            return TicketServiceFactory.GetTicketService(owner, file, "no licence");
        }

        [Fact]
        public void LoadsTheSavedTemplate()
        {
            ITicketService s = Load();
            Assert.Equal(TemplateFileFormat.Xml, s.TemplateFileFormat);
            Assert.Equal("测试", s.GetTemplateProperty().TemplateName);
            Assert.Equal(4, s.GetAllControlProperties().Count);
        }
    }
}
