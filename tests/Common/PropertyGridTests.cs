/*
 * Reads LineAlignment the way a property grid does, through a descriptor filtered to browsable
 * properties. It checks that the value Near displays as "上" and that assigning "下" stores Far.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using Xunit;

namespace TMS.Tests.Common
{
    public class PropertyGridTests
    {
        [Fact]
        public void VerticalAlignmentShowsAndTakesItsChineseLabels()
        {
            LabelControlProperty property = new LabelControlProperty();
            property.LineAlignment = StringAlignment.Near;
            // 属性表格取属性描述的方式
            PropertyDescriptor descriptor = TypeDescriptor.GetProperties(property, new Attribute[] { BrowsableAttribute.Yes })["LineAlignment"];

            Assert.Equal("上", descriptor.Converter.ConvertToString(descriptor.GetValue(property)));
            // The descriptor accepts the display text itself and stores the matching enum value.
            descriptor.SetValue(property, "下");
            Assert.Equal(StringAlignment.Far, property.LineAlignment);
        }
    }
}
