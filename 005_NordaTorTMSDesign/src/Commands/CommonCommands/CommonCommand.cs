/*
 * Declares an empty class whose only member is a parameterless constructor.
 */
using NordaTor.TMS.Common.Controls;
using NordaTor.Utility;
namespace NordaTor.TMS.Design.Commands.CommonCommands
{
   public  class CommonCommand
    {
        public CommonCommand()
        {
        }
    }
}
