using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using BelsaVio.Collections;
using BelsaVio.Renderers;
using BelsaVio.DesignTime;

namespace BelsaVio.Controls
{
	/// <summary>
	/// Shows its pages one at a time. At run time it navigates through three external
	/// IButtonControl buttons. At design time it uses Back/Next labels that the renderer draws.
	/// </summary>
	[ToolboxItem(true)]	// displays in the toolbox
	[Designer(typeof(WizardDesigner))] //specify the designer type in Add Reference System.Design
	public class Wizard : ContainerControl, System.ComponentModel.ISupportInitialize
	{
		#region Variables
		

		protected IButtonControl  PBtnBack;  //button for back - from IButtonControl interface. If this is null, we don't do anything

		protected IButtonControl PBtnNext; //button for next - from IButtonControl interface. If this is null, we don't do anything

		protected IButtonControl PBtnCancel; //button for cancel - from IButtonControl interface. If this is null, we don't do anything	

		private PageCollection PPages;  //New collection for WizardPages

		public event CancelEventHandler CloseFromCancel;

		protected bool PLabelNextEnabled=true;

		protected bool PLabelBackEnabled=true;

		protected WizardBasePage PActivePage=null;

		protected WizardAutomaticRenderer PRenderer=null;  // the renderer. I only use one renderer. If there is ever a need, can change this into  a collection

        protected bool PInitializing=false;	    //whether wizard is initializing or not
		#endregion
        #region Constructors
		public Wizard():base()
		{
			PPages = new PageCollection(this);

			// double buffer to prevent flicker
			SetStyle(ControlStyles.ResizeRedraw, true);
			// UserMouse and Selectable let OnMouseDown receive clicks at design time for the label
			// hit test.
			SetStyle(ControlStyles.Selectable, true);
			SetStyle(ControlStyles.UserMouse, true);
			// AllPaintingInWmPaint works with the empty OnPaintBackground: the renderer paints
			// everything in OnPaint.
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.DoubleBuffer, true);

			Dock = DockStyle.Fill;
			PRenderer = new WizardAutomaticRenderer(this);  //create the renderer

			// The page collection is still empty here, so this takes the out-of-range path and
			// leaves no active page.
			ActivatePage(0);

			// A wizard control is almost always in a form, which has some buttons - Ok and Cancel
			// It would be convenient to use those buttons on the Form as the buttons on the Wizard
			Form form = FindForm();
			if (form != null && DesignMode == false)
				form.CancelButton = PBtnCancel;
		}
		#endregion
		#region Appearance

		#region TopBanner
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Description("The height of the Top Rectangle Region.")]
		[Category("Appearance")]	
		public int TopBannerHeight
		{
			// Without a renderer the three banner sizes read as 0, and assignments are ignored.
			get
			{ 
				if (PRenderer!=null) return(PRenderer.TopPanelHeight); 
				else return 0;
			}
			// The renderer owns the size. The active page is resized to the new content area, then
			// the whole control and its children repaint.
			set
			{ 
				if (PRenderer!=null)
				{
					PRenderer.TopPanelHeight=value;
					if (ActivePage != null)
						UpdateContentBounds(ActivePage);
					this.Invalidate(true);
				}
			}
		}
		#endregion

		#region LeftBanner
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Description("The width of the Left Rectangle Region when Introduction of Finish pages are shown.")]
		[Category("Appearance")]	
		public int LeftBannerWidth
		{
			get
			{ 
				if (PRenderer!=null) return(PRenderer.LeftPanelWidth); 
				else return 0; 
			}
			set
			{ 
				if (PRenderer!=null)
				{
					PRenderer.LeftPanelWidth=value;
					if (ActivePage != null)
						UpdateContentBounds(ActivePage);
					this.Invalidate(true);
				}
			}
		}
		#endregion

		#region Bottom Banner
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Description("The height of the Bottom Rectangle Region.")]
		[Category("Appearance")]	
		public int BottomBannerHeight
		{
			get
			{ 
				if (PRenderer!=null) return(PRenderer.BottomPanelHeight); 
				else return 0;
			}
			set
			{ 
				if (PRenderer!=null)
				{
					PRenderer.BottomPanelHeight=value;
					if (ActivePage != null)
						UpdateContentBounds(ActivePage);
					this.Invalidate(true);
				}
			}
		}
		#endregion
		#endregion

		#region Read-only properties
		internal Rectangle BackRectangle
		{
			get
			{
				if(PRenderer!=null) return(PRenderer.BackRectangle);	//BackRectangle is defined in renderer
				return(Rectangle.Empty);
			}
		}

		internal Rectangle NextRectangle
		{
			get
			{
				if(PRenderer!=null) return(PRenderer.NextRectangle);	//NextRectangle is defined in renderer
				return(Rectangle.Empty);
			}
		}
		
		internal bool Initializing 
		{ 
			get{ return(PInitializing);}
			set{ PInitializing = value;}
		}
		#endregion

		#region Page Management

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public PageCollection Pages
		{
			get
			{return(PPages);}
		}

		/// <summary>
		/// Always worked out from PActivePage, so it stays right after pages are inserted or
		/// reordered. It reads -1 when no page is active.
		/// </summary>
		internal int ActivePageIndex
		{
			get {return(PPages.IndexOf(PActivePage));}	// the Active Page is always found using IndexOf
			set
			{
				if(PPages.Count==0)		//if there are no pages in the wizard, just call ActivateThePage with a -1
				{
					ActivatePage(-1);
					return;
				}
				// Accepts -1 through Count-1, where -1 deactivates every page. With no pages, any
				// value falls through to -1 without throwing.
				if(value<-1||value>=PPages.Count)
				{
					throw new ArgumentOutOfRangeException("PageIndex",value,"The page index must be between 0 and "+Convert.ToString(PPages.Count-1));
				}
				ActivatePage(value);	//activate a page here given the index of the page
			}
		}

		internal WizardBasePage ActivePage
		{
			get	{ return (PActivePage); }
		}

		/// <summary>
		/// This flag and BackLabelEnabled drive the design-time labels. At run time the real
		/// buttons' Enabled is used instead.
		/// </summary>
		internal bool NextLabelEnabled 
		{ 
			get{ return(PLabelNextEnabled);}
			set{ PLabelNextEnabled = value;}
		}

		internal bool BackLabelEnabled 
		{ 
			get{ return(PLabelBackEnabled);}
			set{ PLabelBackEnabled = value;}
		}


		internal WizardAutomaticRenderer Renderer
		{	
			get {return(PRenderer);}
		}
		public IButtonControl NextButton
		{
			get {return(PBtnNext);}
			// The old handler is unhooked before the field is replaced, so one button never gets
			// two handlers. Click is wired only when the button is also a Control.
			set
			{
				if(PBtnNext!=value)
				{
					if(PBtnNext!=null)
					{
						(PBtnNext as Control).Click -= new EventHandler(btnNext_Click);
					}
					PBtnNext=value;
					if(PBtnNext!=null)
					{
						if ((PBtnNext as Control) != null)
						{
							(PBtnNext as Control).Click += new EventHandler(btnNext_Click);
						}
					}
				}
			}
		}
		/// <summary>
		/// Reads false and ignores writes when no button is set or the button is not a Control. The
		/// other Enabled/Visible properties follow the same rule.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("Wizard")]  
		public bool NextEnabled
		{
			get {
				if ((PBtnNext as Control) != null)
					return((PBtnNext as Control).Enabled);
				return false;
			}
			set{
				if ((PBtnNext as Control) != null)
					(PBtnNext as Control).Enabled = value;
				}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("Wizard")]  
		public bool NextVisible
		{
			get{
				if ((PBtnNext as Control) != null)
					return((PBtnNext as Control).Visible);
				return false;
			}
			set{ 
				if ((PBtnNext as Control) != null)
					(PBtnNext as Control).Visible = value;
				}
		}


		public IButtonControl BackButton
		{
			get {return(PBtnBack);}
			set
			{
				if(PBtnBack!=value)
				{
					if(PBtnBack!=null)
					{
						(PBtnBack as Control).Click -= new EventHandler(btnBack_Click);
					}
					PBtnBack=value;
					if(PBtnBack!=null)
					{
						if ((PBtnBack as Control) != null)
						{
							(PBtnBack as Control).Click += new EventHandler(btnBack_Click);
						}
					}
				}
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("Wizard")]  
		public bool BackEnabled
		{
			get{
				if ((PBtnBack as Control) != null)
					return((PBtnBack as Control).Enabled);
				return false;
			}
			set{ 
				if ((PBtnBack as Control) != null)
					(PBtnBack as Control).Enabled = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("Wizard")]  
		public bool BackVisible
		{
			get
			{
				if ((PBtnBack as Control) != null)
					return((PBtnBack as Control).Visible);
				return false;
			}
			set{
				if ((PBtnBack as Control) != null)
					(PBtnBack as Control).Visible = value;
				}
		}



		public IButtonControl CancelButton
		{
			get {return(PBtnCancel);}
			set
			{
				if(PBtnCancel!=value)
				{
					if((PBtnCancel as Control)!=null)
					{
						(PBtnCancel as Control).Click -= new EventHandler(btnCancel_Click);
					}
					PBtnCancel=value;
					if(PBtnCancel!=null)
					{
						if ((PBtnCancel as Control) != null)
						{
							(PBtnCancel as Control).Click += new EventHandler(btnCancel_Click);
						}					
					}
				}
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("Wizard")]  
		public bool CancelEnabled
		{
			get {
				if ((PBtnCancel as Control) != null)
					return((PBtnCancel as Control).Enabled);
				return false;
			}
			set{
				if ((PBtnCancel as Control) != null)
					(PBtnCancel as Control).Enabled = value;
				}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("Wizard")]  
		public bool CancelVisible
		{
			get {
				if ((PBtnCancel as Control) != null)
					return((PBtnCancel as Control).Visible);
				return false;
			}
			set{
				if ((PBtnCancel as Control) != null)
					(PBtnCancel as Control).Visible = value;
				}

		}
		#endregion
		#region Miscellaneous Properties
		/// <summary>
		/// Exposes the protected base DesignMode to PageCollection.
		/// </summary>
		internal bool DesignMode 
		{ 
			get { return(base.DesignMode);}
		}
		#endregion
		#region Public functions

		/// <summary>
		/// While initializing, inserting pages does not switch the active page at design time.
		/// </summary>
		public void BeginInit()
		{
			PInitializing = true;
		}
		public void EndInit()
		{
			PInitializing = false;
		}

		/// <summary>
		/// Walks from the end so indexes stay valid as the list shrinks. Each page is removed from
		/// the collection before the designer destroys it.
		/// </summary>
		internal void DeletePages(IDesignerHost m_designerHost)
		{
			WizardBasePage basePage = null;
			for(int i= PPages.Count-1; i>=0; i--)
			{
				basePage = PPages[i];	// to avoid getting the same item off the list later on as the array is shrinking
				PPages.Remove(basePage);	// remove the base page
				m_designerHost.DestroyComponent(basePage); // destroy this page
			}
		}

		/// <summary>
		/// Resizes every page. Only the active page stays visible and in front, so exactly one page
		/// shows.
		/// </summary>
		internal void UpdateContentBounds()
		{
			if (PRenderer != null)
			{
				foreach (WizardBasePage page in PPages)
				{
					page.Bounds = PRenderer.GetWizardPageBounds(page);
					if (page == ActivePage)
					{
						page.Visible=true;
						page.BringToFront();
					}
					else
					{
						page.Visible = false;
						page.SendToBack();
					}
				}
			}
		}

		internal void UpdateContentBounds(WizardBasePage wizardBasePage)
		{
			if (wizardBasePage != null)
			{
				if (PRenderer != null)
				{
					wizardBasePage.Bounds = PRenderer.GetWizardPageBounds(wizardBasePage);
				}
			}
		}
		/// <summary>
		/// An out-of-range index clears the active page and disables navigation. At design time
		/// that means the label flags, at run time the real buttons.
		/// </summary>
		internal void ActivatePage(int index)  // hide the active page and show the current one
		{
			if (index < 0 || index >= PPages.Count)
			{
				if (DesignMode == true)
					this.PLabelBackEnabled = this.PLabelNextEnabled = false;
				else
				{
					if ((PBtnNext as Control) != null)
						(PBtnNext as Control).Enabled = false;
					if ((PBtnBack as Control) != null)
						(PBtnBack as Control).Enabled = false;
				}
				PActivePage = null;
			}
			else
			{
				WizardBasePage basePage = PPages[index];  // the basePage
				ActivatePage(basePage);
			}
		}

		/// <summary>
		/// Hides the old page, adds the new one to Controls if needed, shows it and focuses its
		/// first tab stop. Back is enabled only past the first page. Next reads "Next &gt;" before
		/// the last page unless this is a finish page. On the last page it reads "Finish" and is
		/// disabled. For example, with 3 pages, index 2 gives a disabled Finish. A finish page that
		/// is not last leaves Next as it was.
		/// </summary>
		public void ActivatePage(WizardBasePage page)  // hide the active page and show the current one
		{
			if (PActivePage != null)
			{
				PActivePage.Visible=false;		// hide the old page
			}
			PActivePage = page;					// the new active page

			if (PActivePage != null)	
			{
				if (this.Controls.Contains(PActivePage) == false)
					this.Controls.Add(PActivePage); // add it to its collection of Controls
				PActivePage.Visible = true;
				PActivePage.BringToFront();
				PActivePage.FocusFirstTabIndex();
				if (DesignMode == true)
				{
					// if this control is in design time, select my active page when changing pages in the Wizard.
					ISelectionService selectionService=(ISelectionService)GetService(typeof(ISelectionService));
					// At design time, selecting the page lets the property grid follow page
					// changes.
					selectionService.SetSelectedComponents(new Component[] {PActivePage});
				}
			}
			if (DesignMode == true)
			{
				if (ActivePageIndex > 0)
				{
					PLabelBackEnabled = true;
				}
				else
				{
					
					PLabelBackEnabled = false;			// don't even show it. Since this is not of the IButtonControl Interface...
				}
			}
			else
			{
				if ((PBtnBack as Control) != null)
				{
					if (ActivePageIndex > 0)
					{
						(PBtnBack as Control).Enabled = true;
					}
					else
					{
						(PBtnBack as Control).Enabled = false;
					}
				}
			} 
			if ((PPages.IndexOf(PActivePage) < (PPages.Count-1)) && (PActivePage.IsFinishPage == false))
			{
				if (DesignMode == true)
				{
					PLabelNextEnabled = true;						// don't even show it. Since this is not of the IButtonControl Interface...
				}
				else
				{
					if ((PBtnNext as Control) != null)
					{
						(PBtnNext as Control).Text = "&Next >";
						(PBtnNext as Control).Enabled = true;
						// None keeps a Next click from closing a modal form.
						PBtnNext.DialogResult=System.Windows.Forms.DialogResult.None;
					}
				}
			}
			else
			{
				if (ActivePageIndex == (PPages.Count-1))
				{
					if (DesignMode == true)
					{
						PLabelNextEnabled=false;
					}
					else
					{
						if ((PBtnNext as Control) != null)
						{
							(PBtnNext as Control).Text = "Fi&nish";
							(PBtnNext as Control).Enabled = false;
						}
					}
				}
			}
		}
		internal void btnNext_Click(object sender, EventArgs e)
		{
			Next();
		}
		/// <summary>
		/// Navigates only at design time. At run time the Click handler does the work.
		/// </summary>
		internal void btnNext_MouseDown(object sender, MouseEventArgs e)
		{
			if (DesignMode == true)
				Next();
		}

		internal void btnBack_Click(object sender, EventArgs e)
		{
			Back();
		}
		
		internal void btnBack_MouseDown(object sender, MouseEventArgs e)
		{
			if (DesignMode == true)
				 Back();
		}

		/// <summary>
		/// Handlers get a fresh CancelEventArgs. With no handler attached, nothing happens.
		/// </summary>
		internal void btnCancel_Click(object sender, EventArgs e)
		{
			CancelEventArgs c = new CancelEventArgs();
			if (CloseFromCancel != null)
			{
					this.CloseFromCancel(this,c);
			}
		}

		/// <summary>
		/// The page's OnCloseFromNext picks the target index and runs even when no move follows.
		/// The move happens only before the last page and, at run time, not from a finish page. The
		/// designer can step past a finish page.
		/// </summary>
		public void Next()  // move to the next page
		{
			if (ActivePageIndex >= 0)  // then there are atleast one page
			{
				int index = PActivePage.OnCloseFromNext(this);  //handle this event
				if(ActivePageIndex < (PPages.Count -1) && !(PActivePage.IsFinishPage && DesignMode==false))  // give user option to go to another page
				{
					ActivatePage(index);
					this.Invalidate(true);
					// Called after the new page is active and visible.
					PActivePage.OnShowFromNext(this);     // Handle this event on the custom page
				}
			}
		}

		/// <summary>
		/// Jumps straight to the page. The page being left gets no close callback.
		/// </summary>
		public void NextTo(WizardBasePage page)  // move to the next page
		{
			ActivatePage(page);
				PActivePage.OnShowFromNext(this);     // Handle this event on the custom page
		}

		public void StartWizard()  // move to the next page
		{
			ActivatePage(0);
		}

		/// <summary>
		/// No-op on the first page or when no page is active. OnCloseFromBack picks the target.
		/// </summary>
		public void Back()
		{
			if (ActivePageIndex <= 0 || ActivePageIndex >= PPages.Count)  // then there are no pages...
				return;
			int index = PActivePage.OnCloseFromBack(this);  //handle this event
			ActivatePage(index);
			this.Invalidate(true);
			PActivePage.OnShowFromBack(this);     // Handle this event on the custom page
		}

		public void BackTo(WizardBasePage page)
		{
			ActivatePage(page);
			PActivePage.OnShowFromNext(this);     // Handle this event on the custom page
		}

		#endregion

		#region Button Control
		internal void SetBoundsDefaultButtons()
		{
			if (PRenderer != null)
				PRenderer.SetBoundsDefaultButtons();
		}
		#endregion

		#region Drawings
		/// <summary>
		/// Pages added during initialization may leave no active page. The first one is then
		/// activated and the rest are hidden behind it.
		/// </summary>
		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout (levent);
			UpdateContentBounds();

			//only one page should be visible at a given time
			if (Pages.Count > 0 && ActivePage == null)
			{
				ActivatePage(0);
				for (int i = 1; i < Pages.Count; i++)
				{
					Pages[i].Visible=false;
					Pages[i].SendToBack();	// make sure it is not the top most
				}
			}
		}
		/// <summary>
		/// Hit-tests the renderer's label rectangles at design time. Back wins when both contain
		/// the point.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			// if we are in design mode
			if (DesignMode == true)
			{
				if (this.BackLabelEnabled == true && BackRectangle.Contains(e.Location))
					this.Back();
				else if (this.NextLabelEnabled == true && NextRectangle.Contains(e.Location))
					this.Next();
			}
		}
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			// do not call base...the background is drawn by the renderer in OnPaint
		}
		protected override void OnPaint(PaintEventArgs e)
		{
			if (PRenderer != null)
				PRenderer.DrawWizardBackground(e);
		}
		#endregion
    }  // end class
}
