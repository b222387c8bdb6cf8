/*
 * Event data with one Show flag, set by the constructor and changeable afterwards through its
 * setter.
 */
using System;

namespace NordaTor.TMS.Common
{
    public class ShowStateBarChangedArgs : EventArgs
    {
        private bool m_Show;

        public bool Show
        {
            get { return m_Show; }
            set { m_Show = value; }
        }

        public ShowStateBarChangedArgs(bool show)
        {
            this.m_Show = show;
        }
    }
}
