/*
 * Holds the context a UI controller carries: the form it works with and five free-form string
 * parameters, stored with no further logic. BaseMDIUIC adds an MDI form, and setting it also sets
 * BaseForm, so code reading the base property sees the same form.
 */
using System.Windows.Forms;

using NordaTor.TMS.Common.Forms.BaseForms;

namespace NordaTor.TMS.Common.UIController
{
    public class BaseUIC
    {
        private BaseForm m_BaseForm;

        public BaseForm BaseForm
        {
            get { return m_BaseForm; }
            set { m_BaseForm = value; }
        }

        private string m_Para1;

        public string Para1
        {
            get { return m_Para1; }
            set { m_Para1 = value; }
        }
        private string m_Para2;

        public string Para2
        {
            get { return m_Para2; }
            set { m_Para2 = value; }
        }
        private string m_Para3;

        public string Para3
        {
            get { return m_Para3; }
            set { m_Para3 = value; }
        }
        private string m_Para4;

        public string Para4
        {
            get { return m_Para4; }
            set { m_Para4 = value; }
        }
        private string m_Para5;

        public string Para5
        {
            get { return m_Para5; }
            set { m_Para5 = value; }
        }
    }
    public class BaseMDIUIC : BaseUIC
    {
        private BaseMDIForm m_BaseMDIForm;

        public BaseMDIForm BaseMDIForm
        {
            get { return m_BaseMDIForm; }
            set 
            { 
                m_BaseMDIForm = value;
                // Assigning BaseForm directly later does not change BaseMDIForm, so the two can
                // then differ.
                this.BaseForm = value;
            }
        }
    }
}
