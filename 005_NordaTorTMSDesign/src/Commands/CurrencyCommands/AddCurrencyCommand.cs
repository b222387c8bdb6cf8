/*
 * Creates one CurrencyControl as a reversible command. The constructor builds the control from the
 * given position and size. Execute hands it to the inherited AddControlInitialize, and UnExecute
 * passes that same instance to DeleteAddControl, so each undo and redo works on one object.
 */
using NordaTor.TMS.Design.DesignArea;
using NordaTor.TMS.Common.ControlPropertyManage.ControlPropertis;
using NordaTor.TMS.Common.Controls;

namespace NordaTor.TMS.Design.Commands.CurrencyCommands
{
    public class AddCurrencyCommand :BaseAddControlCommand,ICommand
    {
        private CurrencyControl mAddedCurrency;

        public CurrencyControl AddedCurrency
        {
            get { return mAddedCurrency; }
            set { mAddedCurrency = value; }
        }

        public AddCurrencyCommand(ControlPanel controlPanel, int x, int y, int w, int h)
            : base(controlPanel)
        {
            mAddedCurrency = new CurrencyControl(x, y, w, h);
        }

        #region ICommand 成员

        public void Execute()
        {
            this.AddControlInitialize(mAddedCurrency);
        }

        public void UnExecute()
        {
            this.DeleteAddControl(mAddedCurrency);
        }

        #endregion
    }
}
