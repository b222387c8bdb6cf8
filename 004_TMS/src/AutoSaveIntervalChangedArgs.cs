/*
 * Event data carrying one integer interval, set by the constructor and changeable afterwards
 * through its setter; no range check is made.
 */
using System;

namespace NordaTor.TMS.Common
{
    public class AutoSaveIntervalChangedArgs : EventArgs
    {
        private int m_NewInterval;

        public int NewInterval
        {
            get { return m_NewInterval; }
            set { m_NewInterval = value; }
        }

        public AutoSaveIntervalChangedArgs(int newInterval)
        {
            this.m_NewInterval = newInterval;
        }
    }
}
