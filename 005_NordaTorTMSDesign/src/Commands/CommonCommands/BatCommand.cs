/*
 * Groups several commands into one undoable step: AddBatCommand collects them in order, Execute
 * runs them first to last, and UnExecute undoes them last to first so each undo sees the state its
 * own Execute left behind.
 */
using System;
using System.Collections;
using NordaTor.TMS.Design.DesignArea;
using NordaTor.TMS.Common;
using NordaTor.TMS.Common.Controls;
using NordaTor.Utility;

namespace NordaTor.TMS.Design.Commands.CommonCommands
{
    public class BatCommand : BaseCommand, ICommand
    {
        private ArrayList mBatCommands;

        public BatCommand(ControlPanel controlPanel)
            : base(controlPanel)
        {
            mBatCommands = new ArrayList();
        }

        public void AddBatCommand(ICommand batCommand)
        {
            mBatCommands.Add(batCommand);
        }

        #region ICommand 成员

        public void Execute()
        {
            // An exception from any command stops the loop, so the commands after it are not run,
            // and only the exception's message is written to the console.
            try
            {
                for (int i = 0; i < mBatCommands.Count; i++)
                {
                    ((ICommand)mBatCommands[i]).Execute();
                }
            }
            catch (Exception ex)
            {
                Console.Out.WriteLine(ex.Message);
            }
        }

        public void UnExecute()
        {
            try
            {
                for (int i = mBatCommands.Count - 1; i >= 0; i--)
                {
                    ((ICommand)mBatCommands[i]).UnExecute();
                }
            }
            catch (Exception ex)
            {
                Console.Out.WriteLine(ex.Message);
            }
        }

        #endregion
    }
}
