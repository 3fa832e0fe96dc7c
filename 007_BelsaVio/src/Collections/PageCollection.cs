/*
 * Holds a Wizard's pages as a typed list over CollectionBase, and stamps each page passed to Add,
 * AddRange or Insert with this collection as its owner, clearing that on Remove. After each insert
 * the parent wizard recomputes the page's bounds. At design time, outside BeginInit/EndInit, the
 * wizard also jumps to the new page. Otherwise it enables its next label when a later page arrives
 * while the first is active. After removing the active index, activation moves to the page that
 * slid into its place or to the new last page.
 */
using System;
using System.Collections;
using BelsaVio.Controls;
using System.Windows.Forms;

namespace BelsaVio.Collections
{
	public class PageCollection : CollectionBase
	{
		Wizard PParent;             // store for my parent control
		public PageCollection(Wizard parent)
		{
			PParent = parent; 
		}
		public Wizard Parent
		{
			get {return PParent;}
		}
		public WizardBasePage this[int index]
		{
			get
			{
				return ((WizardBasePage)(List[index]));
			}
			set
			{	List[index] = value;	}
		}
		public int Add(WizardBasePage value)
		{
			int pageIndex = List.Add(value);
			value.OwnerCollection = this;
			return (pageIndex);
		}
		public void AddRange(WizardBasePage[]pages)
		{
			foreach (WizardBasePage page in pages)
			{
				List.Add(page);
				page.OwnerCollection = this;
			}
		}

		public int IndexOf(WizardBasePage value)
		{
			return(List.IndexOf(value));
		}

		public void Insert(int index, WizardBasePage value)
		{	
			List.Insert(index, value);
			value.OwnerCollection = this;
		}
		public void Remove(WizardBasePage value)	
		{
			value.OwnerCollection = null;
			List.Remove(value);
		}

		/// <summary>
		/// Declared with new rather than override, so a call through a CollectionBase reference
		/// clears the list without repainting the wizard.
		/// </summary>
		public new void Clear()
		{
			base.Clear();
			if (PParent == null)
				return;
			PParent.Invalidate();
		}

		public bool Contains(WizardBasePage value)
		{
			return(List.Contains(value));
		}

		protected override void OnInsertComplete(int index, object value)
		{
			base.OnInsertComplete(index, value);
			if (PParent != null)
			{
				PParent.UpdateContentBounds(value as WizardBasePage);

				if (PParent.Initializing == false &&  PParent.DesignMode == true)		// if we are not initializing the control and are at design time, show the added page
					PParent.ActivePageIndex = index;
				else if (index > 0 && PParent.ActivePageIndex == 0)
					PParent.NextLabelEnabled = true;
				PParent.Invalidate(true);
			}
		}
		protected override void OnRemoveComplete(int index, object value)
		{
			base.OnRemoveComplete(index, value);
			// Example: with pages 0..2 active at 2, removing index 2 leaves Count 2, so page 1
			// becomes active; removing the last page gives -1, which the setter sends to
			// ActivatePage(-1).
			if (PParent.ActivePageIndex == index)
			{
				if (index < this.InnerList.Count)
				{
					// now activate the item in its place
					PParent.ActivePageIndex = index;
				}
				else
				{
					PParent.ActivePageIndex = this.InnerList.Count - 1;
				}
			}
		}
	}
}
