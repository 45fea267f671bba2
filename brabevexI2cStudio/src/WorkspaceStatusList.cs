using System;
using System.Collections.Generic;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// List of WorkspaceStatus.
    /// </summary>
    [Serializable()]
    public class WorkspaceStatusList : List<WorkspaceStatus>, ICloneable, IEquatable<WorkspaceStatusList>
    {
        /// <summary>
        /// Clones the current instance.
        /// </summary>
        /// <returns>The clone of this instance.</returns>
        public object Clone()
        {
            // Each item is cloned, so changing a status in the copy leaves the original list
            // untouched.
            WorkspaceStatusList clone = new WorkspaceStatusList();
            foreach (WorkspaceStatus item in this) {
                clone.Add((WorkspaceStatus)item.Clone());
            }
            return clone;
        }
        /// <summary>
        /// Performs an equals operation according to the .NET IDE recommendation for overriden
        /// Object::Equals(Object) method. If the value of the parameter is null, the function
        /// returns false to indicate that both Objects are not equals.
        /// </summary>
        /// <param name="obj">The object which be compared to this one.</param>
        /// <returns>True if both object have significant same value, otherwise returns false.</returns>
        public bool Equals(WorkspaceStatusList obj)
        {
            // If parameter is null, return false.
            if (Object.ReferenceEquals(obj, null)) {
                return false;
            }
            // Optimization for a common success case.
            if (Object.ReferenceEquals(obj, this)) {
                return true;
            }
            // If this Object's list and candidate list are not the same length, return false
            if (Count != obj.Count) {
                return false;
            }
            // Order matters: the same statuses in a different order are not equal.
            for (int loc = 0; loc < this.Count;loc++) {
                if(!(this[loc].Equals(obj[loc]))) {
                    return false;
                }
            }
            // OK , both Objects are equals
            return true;
        }

        /// <summary>
        /// Performs an equals operation according to the .NET IDE recommendation for overriden
        /// Object::Equals(Object) method. If the value of the parameter is null, the function
        /// returns false to indicate that both Objects are not equals.
        /// </summary>
        /// <param name="obj">The object which be compared to this one.</param>
        /// <returns>True if both object have significant same value, otherwise returns false.</returns>
        public override bool Equals(Object obj)
        {
            // If parameter cannot be cast to WorkspaceStatusList return false.
            return this.Equals(obj as WorkspaceStatusList);
        }
        public override int GetHashCode()
        {
            // XOR ignores order, so equal lists always hash alike. An empty list hashes to 0, and
            // two equal items cancel out, so [a, a] hashes like an empty list.
            int hash_code = 0;
            foreach (WorkspaceStatus item in this) {
                hash_code = hash_code ^ item.GetHashCode();
            }
            return hash_code;
        }
    }
}
