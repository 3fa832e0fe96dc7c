using System;
using System.ComponentModel;
using System.Windows.Forms;
using BelsaVio.Collections;
using BelsaVio.EventHandlers;

namespace BelsaVio.Controls
{
	/// <summary>
	/// A page of a Wizard: a panel holding the page's controls. The wizard asks the page where to go
	/// on Next and Back, and tells it when it is shown.
	/// </summary>
	public class WizardBasePage : Panel
	{
		protected PageCollection PCollection;		// set by the PageCollection that lists this page

		protected bool PIsFinishPage = false;

		protected string PDescriptionText;

		protected string PProceedText;

		public event PageEventHandler CloseFromNext;

		public event PageEventHandler CloseFromBack;

		public event EventHandler ShowFromNext;

		public event EventHandler ShowFromBack;

		public WizardBasePage():base()
		{
			// the background gradient spans the whole page, so it is redrawn on every resize
			SetStyle(ControlStyles.ResizeRedraw, true);
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public PageCollection OwnerCollection
		{
			get{ return(PCollection);}
			set{ PCollection = value;}
		}

		/// <summary>
		/// The wizard of the collection that lists this page, or null while the page is not listed.
		/// </summary>
		[Browsable(false)]
		public Wizard OwnerWizard
		{
			get
			{
				if (PCollection == null)
					return null;
				return(PCollection.Parent);
			}
		}

		[Browsable(false)]
		public bool IsCurrentPage
		{
			get{ return(OwnerWizard != null && OwnerWizard.ActivePage == this);}
		}

		[Description("Whether the wizard stops at this page: Next does not move on from it.")]
		[Category("Behavior")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public bool IsFinishPage
		{
			get{ return(PIsFinishPage);}
			set{ PIsFinishPage = value;}
		}

		[Description("The text that describes this page.")]
		[Category("Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public string DescriptionText
		{
			get{ return(PDescriptionText);}
			set{ PDescriptionText = value;}
		}

		[Description("The text that informs the user how to proceed from this page.")]
		[Category("Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public string ProceedText
		{
			get{ return(PProceedText);}
			set{ PProceedText = value;}
		}

		/// <summary>
		/// Offers the page after this one (this page itself when it is the last) to the CloseFromNext
		/// handlers, which may replace it, and returns the index of the page to show. A handler that
		/// leaves no page of this wizard gets the default.
		/// </summary>
		public int OnCloseFromNext(Wizard wizard)
		{
			int index = wizard.Pages.IndexOf(this);
			if (index < wizard.Pages.Count - 1)
				index++;
			return(RaiseClose(CloseFromNext, wizard, index));
		}

		/// <summary>
		/// Same as OnCloseFromNext with the page before this one (this page itself when it is the first).
		/// </summary>
		public int OnCloseFromBack(Wizard wizard)
		{
			int index = wizard.Pages.IndexOf(this);
			if (index > 0)
				index--;
			return(RaiseClose(CloseFromBack, wizard, index));
		}

		private int RaiseClose(PageEventHandler handler, Wizard wizard, int defaultIndex)
		{
			PageEventArgs e = new PageEventArgs(wizard.Pages[defaultIndex]);
			if (handler != null)
				handler(this, e);
			int index = wizard.Pages.IndexOf(e.Page);
			if (index < 0)
				return(defaultIndex);
			return(index);
		}

		public void OnShowFromNext(Wizard wizard)
		{
			if (ShowFromNext != null)
				ShowFromNext(this, EventArgs.Empty);
		}

		public void OnShowFromBack(Wizard wizard)
		{
			if (ShowFromBack != null)
				ShowFromBack(this, EventArgs.Empty);
		}

		/// <summary>
		/// Focuses the first control in tab order. Does nothing while the page has no control that
		/// can take the focus, as when the wizard first lays out before the page is shown.
		/// </summary>
		public void FocusFirstTabIndex()
		{
			SelectNextControl(null, true, true, true, false);
		}

		/// <summary>
		/// The wizard's renderer paints the page, so transparent labels show over its background.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			if (OwnerWizard != null && OwnerWizard.Renderer != null)
				OwnerWizard.Renderer.DrawPageBackground(e, this);
			else
				base.OnPaintBackground(e);
		}
	}
}
