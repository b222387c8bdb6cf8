/*
 * Builds, entirely in code, a fixed-size dialog for entering horizontal and vertical print offsets
 * in millimetres through two NumericUpDown boxes. OffsetX and OffsetY read and write those boxes'
 * Value directly, so the dialog keeps no separate copy of the offsets. The OK and Cancel buttons
 * carry DialogResult values, so a modal ShowDialog call returns which button was pressed, and the
 * caller then reads the offsets.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NordaTor.TMS.DevLibrary
{
    /// <summary>
    /// 设置打印偏移量的对话框。偏移量以毫米为单位。
    /// </summary>
    internal class OffsetSet : Form
    {
        /// <summary>
        /// These boxes are the only storage behind OffsetX and OffsetY; both are created in the
        /// constructor, before either property can be used.
        /// </summary>
        private NumericUpDown txtOffsetX;
        private NumericUpDown txtOffsetY;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// 横向打印偏移量（毫米）
        /// </summary>
        public decimal OffsetX
        {
            get { return txtOffsetX.Value; }
            // NumericUpDown throws ArgumentOutOfRangeException for a value outside -100..100, so a
            // caller restoring a saved offset must keep it in that range.
            set { txtOffsetX.Value = value; }
        }

        /// <summary>
        /// 纵向打印偏移量（毫米）
        /// </summary>
        public decimal OffsetY
        {
            get { return txtOffsetY.Value; }
            set { txtOffsetY.Value = value; }
        }

        public OffsetSet()
        {
            // The two boxes differ only in their top coordinate, 21 and 46, which lines them up
            // with the label rows at 25 and 50.
            this.txtOffsetX = NewOffsetBox(21);
            this.txtOffsetY = NewOffsetBox(46);

            GroupBox grpOffset = new GroupBox();
            grpOffset.Text = "打印偏移量";
            grpOffset.Location = new Point(6, 5);
            grpOffset.Size = new Size(238, 107);
            grpOffset.Controls.Add(this.txtOffsetX);
            grpOffset.Controls.Add(this.txtOffsetY);
            grpOffset.Controls.Add(NewLabel("横  向：", 9, 25));
            grpOffset.Controls.Add(NewLabel("纵  向：", 10, 50));
            grpOffset.Controls.Add(NewLabel("毫米", 202, 25));
            grpOffset.Controls.Add(NewLabel("毫米", 202, 50));
            grpOffset.Controls.Add(NewLabel("说明：偏移量录入负数，将会使打印内容\r\n      向左或向上偏移。", 6, 75));

            this.btnOK = new Button();
            this.btnOK.Text = "确定(&O)";
            this.btnOK.Location = new Point(89, 120);
            this.btnOK.Size = new Size(75, 22);
            // On a modal dialog, a button with a DialogResult closes the form and returns that
            // result; AcceptButton below also maps Enter to OK.
            this.btnOK.DialogResult = DialogResult.OK;

            this.btnCancel = new Button();
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.Location = new Point(169, 120);
            this.btnCancel.Size = new Size(75, 22);
            this.btnCancel.DialogResult = DialogResult.Cancel;

            this.Text = "打印偏移量设置";
            this.ClientSize = new Size(250, 150);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.AcceptButton = this.btnOK;
            // Esc triggers Cancel, which returns DialogResult.Cancel; the box values are still
            // readable afterwards, so the caller must check the result before using them.
            this.CancelButton = this.btnCancel;
            this.Controls.Add(grpOffset);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
        }

        private static NumericUpDown NewOffsetBox(int top)
        {
            NumericUpDown box = new NumericUpDown();
            box.Location = new Point(54, top);
            box.Size = new Size(143, 21);
            box.DecimalPlaces = 1;
            // The range -100..100 allows negative offsets, which the note label says move content
            // left or up. One decimal place shows steps of 0.1 mm, for example -2.5.
            box.Minimum = -100;
            box.Maximum = 100;
            return box;
        }

        private static Label NewLabel(string text, int x, int y)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Text = text;
            label.Location = new Point(x, y);
            return label;
        }
    }
}
