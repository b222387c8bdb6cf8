/*
 * Creates one RectangleControl as a reversible command for the design panel. The control is built
 * once in the constructor from the given coordinates and size. Execute passes it to the inherited
 * AddControlInitialize, and UnExecute gives that same instance to DeleteAddControl.
 */
using NordaTor.TMS.Design.DesignArea;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using System.Windows.Forms;
using NordaTor.TMS.Common.ControlPropertyManage.PropertyOperater;

namespace NordaTor.TMS.Design.Commands.RectangleCommands
{
    public class AddRectangleCommand : BaseAddControlCommand, ICommand
    {
        #region MemberFields

        private RectangleControl mAddedRectangle;

        #endregion

        #region Properties

        public RectangleControl AddedRectangle
        {
            get { return mAddedRectangle; }
            // Replacing the instance after Execute makes UnExecute act on the new object instead
            // of the one that was added.
            set { mAddedRectangle = value; }
        }
        #endregion

        #region Constructors

        public AddRectangleCommand(ControlPanel controlPanel,int x, int y, int w, int h)
            : base(controlPanel)
        {
            mAddedRectangle = new RectangleControl(x, y, w, h);
        }

        #endregion

        #region methods
        #region ICommand 成员

        public void Execute()
        {
            //向控制面板添加控件
            this.AddControlInitialize(mAddedRectangle);
        }

        public void UnExecute()
        {
            DeleteAddControl(mAddedRectangle);
        }
        #endregion
        #endregion
    }
}
