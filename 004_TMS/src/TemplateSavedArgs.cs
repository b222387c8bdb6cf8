/*
 * Event data with the template file name passed to the constructor, changeable afterwards through
 * its setter; no check is made on the name.
 */
using System;

namespace NordaTor.TMS.Common
{
    public class TemplateSavedArgs : EventArgs
    {
        private string m_TemplateFileName;

        public string TemplateFileName
        {
            get { return m_TemplateFileName; }
            set { m_TemplateFileName = value; }
        }

        public TemplateSavedArgs(string fileName)
        {
            this.m_TemplateFileName = fileName;
        }
    }
}
