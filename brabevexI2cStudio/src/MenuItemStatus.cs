/*
 * Holds a menu item's checked flag and enable state as a value-like object. Instances compare
 * equal, hash alike and clone by those two fields only.
 */
using System;

namespace brabevex.I2cStudio
{
	public class MenuItemStatus : ICloneable, IEquatable<MenuItemStatus>
	{
		//--- Public enumerations --------------------------------------------------------------------------------------------
		public enum EnableState
		{
			DISABLED = 0,
			VISIBLE = 1,
			ENABLED = 2,
			ACTIVE = 3
		}

		#region Public Methods

		public bool	Checked
		{
			get;
			set;
		}

		public EnableState ItemState
		{
			get;
			set;
		}

		/// <summary>
		/// Defaults to unchecked and ENABLED; the two-argument constructor sets both explicitly.
		/// </summary>
		public MenuItemStatus()
		{
			Checked = false;
			ItemState = EnableState.ENABLED;
		}

		public MenuItemStatus(bool _checked, EnableState _item_state)
		{
			Checked = _checked;
			ItemState = _item_state;
		}

		//--- Public instance methods ----------------------------------------------------------------------------------------
		public object Clone()
		{
			return new MenuItemStatus() { Checked = Checked, ItemState = ItemState };
		}

		public Boolean Equals(MenuItemStatus obj)
		{
			if (obj == null)
			{
				return false;
			}

			if (obj.Checked != Checked)
			{
				return false;
			}

			if (obj.ItemState != ItemState)
			{
				return false;
			}

			return true;
		}

		public override bool Equals(object obj)
		{
			// Any object that is not a MenuItemStatus becomes null through the as cast, so it
			// compares unequal.
			return Equals(obj as MenuItemStatus);
		}

		public override int GetHashCode()
		{
			// Uses the same two fields as Equals, so equal instances hash alike.
			return Checked.GetHashCode() ^ ItemState.GetHashCode();
		}
		#endregion
	}
}
