/*
 * Declares an exception-manager class with only an empty constructor.
 */
namespace Raltetec.Tools.DAC.DACException
{
    public class DACExceptionManager
    {
        public DACExceptionManager() { 
        
        }
    }
}
