/*
 * Typed wrapper over CollectionBase for MasterMessage objects. The typed methods forward to the
 * inner List, and CopyTo goes through ICollection.
 */
namespace brabevex.I2cApi.DotNet {
	public sealed class MasterMessageList : System.Collections.CollectionBase {
		public object this[int index] {
			get {
				return List [index];
			}
		}

		/// <summary>
		/// Returns null rather than throwing when the item at index is not a MasterMessage.
		/// </summary>
		public MasterMessage GetItemAsMasterMessage (int index) {
			return List [index] as MasterMessage;
		}

		public int Add (MasterMessage	value) {
			return List.Add (value);
		}

		public void Insert (int		index,
				    MasterMessage value) {
			List.Insert (index, value);
		}

		public int IndexOf (MasterMessage value) {
			return List.IndexOf (value);
		}

		public bool Contains (MasterMessage value) {
			return List.Contains (value);
		}

		public void Remove (MasterMessage value) {
			List.Remove (value);
		}
 
		public void CopyTo (System.Array array,
				    int	index) {
			((System.Collections.ICollection) List).CopyTo (array, index);
		}
	}
}
