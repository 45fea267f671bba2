using System;
using System.Collections.Generic;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// The fields of one JEDEC SPD memory type, in named groups, over one data set (the register
    /// values). The base set (MemTypeBase) builds its fields in InitData; a memory type takes
    /// fields of a base set by group and index, or changed copies of them, in CopyData.
    /// </summary>
    public class SubFieldGroups
    {
        /// <summary>
        /// A named group of fields
        /// </summary>
        public class Group
        {
            public string Name;
            public string Description;
            public readonly List<SubField> SubFields = new List<SubField>();
        }

        protected int[] m_reg_values;
        private readonly List<Group> m_groups = new List<Group>();

        public SubFieldGroups(int[] reg_values)
        {
            TypeName = string.Empty;
            VersionString = string.Empty;
            m_reg_values = reg_values;
            InitData();
        }

        public SubFieldGroups(SubFieldGroups subfield_groups, int[] reg_values)
        {
            TypeName = string.Empty;
            VersionString = string.Empty;
            m_reg_values = reg_values;
            CopyData(subfield_groups);
        }

        #region Properties

        public string TypeName { get; set; }

        /// <summary>
        /// The memory type code (SPD byte 2) of the type
        /// </summary>
        public int TypeId { get; set; }

        /// <summary>
        /// The JEDEC standard the type follows
        /// </summary>
        public string VersionString { get; set; }

        public IList<Group> Groups
        {
            get { return m_groups; }
        }

        /// <summary>
        /// The data set the fields work on
        /// </summary>
        public int[] RegValues
        {
            get { return m_reg_values; }
        }

        #endregion

        protected virtual void InitData()
        {
        }

        protected virtual void CopyData(SubFieldGroups subfield_groups)
        {
        }

        #region Building

        protected void AddGroup(string name, string description)
        {
            Group group = new Group();
            group.Name = name;
            group.Description = description;
            m_groups.Add(group);
        }

        /// <summary>
        /// Adds a copy of the field to the last group and resets the field, so the same object can
        /// be set up and added again for the next field: no setting of one field goes on to the next.
        /// </summary>
        protected void AddSubField(SubField subfield)
        {
            AddSubField(m_groups.Count - 1, subfield, this);
        }

        /// <summary>
        /// Adds a copy of the field to group index and resets the field; missing groups up to it are
        /// made with the names of the template's groups.
        /// </summary>
        protected void AddSubField(int group, SubField subfield, SubFieldGroups subfield_groups)
        {
            AddCopy(group, subfield, subfield_groups);
            subfield.Reset();
        }

        /// <summary>
        /// Adds a copy of field index of group of the template to the same group.
        /// </summary>
        protected void AddSubFieldFromList(int group, int index, SubFieldGroups subfield_groups)
        {
            AddCopy(group, subfield_groups.GetSubField(group, index), subfield_groups);
        }

        private void AddCopy(int group, SubField subfield, SubFieldGroups subfield_groups)
        {
            while (m_groups.Count <= group)
            {
                Group template = subfield_groups.m_groups[m_groups.Count];
                AddGroup(template.Name, template.Description);
            }
            m_groups[group].SubFields.Add(subfield.Clone(m_reg_values));
        }

        public SubField GetSubField(int group, int index)
        {
            return m_groups[group].SubFields[index];
        }

        /// <summary>
        /// A copy of field index of group, to be changed and added to another set
        /// </summary>
        public SubField GetCreatedSubField(int group, int index)
        {
            return GetSubField(group, index).Clone(m_reg_values);
        }

        /// <summary>
        /// The tenths 0.0 .. 0.9 that the low nibble of a timing byte adds
        /// </summary>
        protected static List<double> CreateArrayLowNibble()
        {
            return CreateArrayLowNibble(9, null, 10);
        }

        /// <summary>
        /// The values i * step / divisor for i = 0 .. count (step 1 when null)
        /// </summary>
        protected static List<double> CreateArrayLowNibble(int count, int? step, int divisor)
        {
            List<double> values = new List<double>();
            for (int i = 0; i <= count; i++)
            {
                values.Add((double)(i * (step ?? 1)) / divisor);
            }
            return values;
        }

        #endregion
    }
}
