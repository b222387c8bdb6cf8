using System;

namespace NordaTor.TMS.LibraryDemo
{
    /// <summary>
    /// 教师信息类
    /// </summary>
    class TeacherInfo
    {
        #region 私有字段
        /// <summary>
        /// 教师姓名
        /// </summary>
        private string m_Name;
        /// <summary>
        /// 年龄
        /// </summary>
        private int m_Age;
        /// <summary>
        /// 出生年月
        /// </summary>
        private DateTime m_Birthday;
        /// <summary>
        /// 工资
        /// </summary>
        private decimal m_Wage;
        #endregion

        #region 公共属性
        /// <summary>
        /// 教师姓名
        /// </summary>
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }
        /// <summary>
        /// 年龄
        /// </summary>
        public int Age
        {
            get { return m_Age; }
            set { m_Age = value; }
        }
        /// <summary>
        /// 出生年月
        /// </summary>
        public DateTime Birthday
        {
            get { return m_Birthday; }
            set { m_Birthday = value; }
        }
        /// <summary>
        /// 工资
        /// </summary>
        public decimal Wage
        {
            get { return m_Wage; }
            // Setting Wage does not touch the other fields. Each property maps to exactly one
            // backing field.
            set { m_Wage = value; }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// 教师信息类
        /// </summary>
        /// <param name="name">姓名</param>
        /// <param name="age">年龄</param>
        /// <param name="birthday">出生年月</param>
        /// <param name="wage">工资</param>
        public TeacherInfo(string name, int age, DateTime birthday, decimal wage)
        {
            // No argument is checked. A null name, negative age or negative wage is stored
            // unchanged.
            m_Name = name;
            // Age is stored as passed and never derived from Birthday, so callers must keep the
            // two consistent themselves.
            m_Age = age;
            m_Birthday = birthday;
            m_Wage = wage;
        }
        #endregion
    }
}
