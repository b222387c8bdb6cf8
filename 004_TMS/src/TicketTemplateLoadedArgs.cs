/*
 * Event data with a file name that is fixed at construction and read-only, with no check on its
 * value.
 */
using System;

namespace NordaTor.TMS.Common
{
    public class TicketTemplateLoadedArgs : EventArgs
    {
        private string m_fileName;

        public string FileName
        {
            get { return m_fileName; }
        }

        public TicketTemplateLoadedArgs(string fileName)
        {
            this.m_fileName = fileName;
        }
    }
}
