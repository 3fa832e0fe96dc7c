/*
 * Computes the layout of a wizard's client area as top, left, center and bottom panel rectangles
 * from three stored sizes, and paints the wizard and page backgrounds from them. Each rectangle is
 * recomputed from the owning wizard's ClientRectangle and active page type on every read, and is
 * Rectangle.Empty when there is no owner. The bottom panel drives button placement in
 * SetBoundsDefaultButtons and the Back and Next label boxes drawn in design mode. A
 * WizardSpecialPage gets a left strip and a narrower top panel, while an ordinary WizardPage spans
 * the full width.
 */
using BelsaVio.Controls;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BelsaVio.Renderers
{
    public class WizardAutomaticRenderer
    {
        /// <summary>
        /// Size used for each of the Cancel, Next and Back buttons placed by
        /// SetBoundsDefaultButtons.
        /// </summary>
        internal const int DEF_BUTTON_WIDTH = 75;
        internal const int DEF_BUTTON_HEIGHT = 23;
        /// <summary>
        /// Label texts drawn only in design mode, into BackRectangle and NextRectangle.
        /// </summary>
        internal const string DEF_LABEL_NEXT_TEXT = "Next >";
        internal const string DEF_LABEL_BACK_TEXT = "< Back";

        /// <summary>
        /// Owning wizard; when it is null every rectangle is Rectangle.Empty and the layout and
        /// drawing methods do nothing.
        /// </summary>
        protected Wizard PWizard;
        /// <summary>
        /// Panel sizes in pixels from which all rectangle properties and page bounds are derived.
        /// </summary>
        protected int PTopPanelHeight = 60;
        protected int PLeftPanelWidth = 80;
        protected int PBottomPanelHeight = 50;

        public WizardAutomaticRenderer(Wizard OwnerWizard)
        {
            this.PWizard = OwnerWizard;
        }

        /// <summary>
        /// Box for the design-time Back label: 15 px in from the bottom panel's left edge, 50x13,
        /// centred vertically. With a bottom panel at Top 350 and Height 50, Top is 350 + (50 - 13)
        /// / 2 = 368 by integer division.
        /// </summary>
        internal System.Drawing.Rectangle BackRectangle {
            get {
                System.Drawing.Rectangle result = System.Drawing.Rectangle.Empty;
                if ((this.PWizard != null)) {
                    System.Drawing.Rectangle rect = this.BottomPanelRectangle;
                    result = new System.Drawing.Rectangle((rect.Left + 15), (rect.Top + ((rect.Height - 13) 
                                    / 2)), 50, 13);
                }
                return result;
            }
        }

        /// <summary>
        /// Same size and top as BackRectangle, shifted to start 5 px past its right edge, so Back
        /// at Left 15 puts Next at 70. Without a wizard it is built from the empty back box and
        /// sits at X 5 with zero size.
        /// </summary>
        internal System.Drawing.Rectangle NextRectangle {
            get {
                System.Drawing.Rectangle result = this.BackRectangle;
                return new System.Drawing.Rectangle((result.Right + 5), result.Top, result.Width, result.Height);
            }
        }

        /// <summary>
        /// The setter only stores the value; rectangles are recomputed on each read, so a new size
        /// takes effect the next time layout or painting asks for them.
        /// </summary>
        internal int TopPanelHeight {
            get { return this.PTopPanelHeight; }
            set { this.PTopPanelHeight = value; }
        }

        internal int LeftPanelWidth {
            get { return this.PLeftPanelWidth; }
            set { this.PLeftPanelWidth = value; }
        }

        internal int BottomPanelHeight {
            get { return this.PBottomPanelHeight; }
            set { this.PBottomPanelHeight = value; }
        }

        /// <summary>
        /// For a WizardSpecialPage the top panel starts right of the left panel and loses that
        /// width; for a WizardPage it spans the full client width. Any other case, including no
        /// active page, gives Rectangle.Empty. The special test comes first, so a page matching
        /// both takes the special layout.
        /// </summary>
        internal System.Drawing.Rectangle TopPanelRectangle {
            get {
                System.Drawing.Rectangle result = System.Drawing.Rectangle.Empty;
                if ((this.PWizard != null)) {
                    System.Drawing.Rectangle rect = this.PWizard.ClientRectangle;
                    if (this.PWizard.ActivePage is WizardSpecialPage)
                        result = new System.Drawing.Rectangle(
                            rect.Left + this.PLeftPanelWidth,
                            rect.Top, 
                            (rect.Width - this.PLeftPanelWidth), this.PTopPanelHeight);
                    else if (this.PWizard.ActivePage is WizardPage)
                        result = new System.Drawing.Rectangle(rect.Left, rect.Top, rect.Width, this.PTopPanelHeight);
                    
                }
                return result;
            }
        }

        /// <summary>
        /// Exists only while a WizardSpecialPage is active, running from the client top down to the
        /// bottom panel, e.g. 80x350 for a 400 px high client with the default sizes.
        /// </summary>
        internal System.Drawing.Rectangle LeftPanelRectangle {
            get {
                System.Drawing.Rectangle result = System.Drawing.Rectangle.Empty;
                if ((this.PWizard != null)) {
                    if (this.PWizard.ActivePage is WizardSpecialPage)
                    {
                        System.Drawing.Rectangle rect = this.PWizard.ClientRectangle;
                        result = new System.Drawing.Rectangle(rect.Left, rect.Top, this.PLeftPanelWidth, (rect.Height
                                        - this.PBottomPanelHeight));
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// With an active page of either known type the center lies between the top and bottom
        /// panels: in a 400 px high client with defaults it starts at 60 and is 400 - (60 + 50) =
        /// 290 high. With no active page it starts at the client top and is 350 high. An active
        /// page of another type gives Rectangle.Empty.
        /// </summary>
        internal System.Drawing.Rectangle CenterPanelRectangle {
            get {
                System.Drawing.Rectangle result = System.Drawing.Rectangle.Empty;
                if ((this.PWizard != null)) {
                    System.Drawing.Rectangle rect = this.PWizard.ClientRectangle;
                    if ((this.PWizard != null))
                    {
                        if ((this.PWizard.ActivePage != null))
                        {
                            if (this.PWizard.ActivePage is WizardSpecialPage)
                                result = new System.Drawing.Rectangle(rect.Left, (rect.Top + this.PTopPanelHeight), rect.Width, (rect.Height - (this.PTopPanelHeight + this.PBottomPanelHeight)));
                            else if (this.PWizard.ActivePage is WizardPage)
                                result = new System.Drawing.Rectangle(rect.Left, (rect.Top + this.PTopPanelHeight), rect.Width, (rect.Height - (this.PTopPanelHeight
                                            + this.PBottomPanelHeight)));
                        }
                        else
                            result = new System.Drawing.Rectangle(rect.Left, rect.Top, rect.Width, (rect.Height - this.PBottomPanelHeight));
                    }
                    else
                        result = new System.Drawing.Rectangle(rect.Left, rect.Top, rect.Width, (rect.Height - this.PBottomPanelHeight));
                    
                }
                return result;
            }
        }

        /// <summary>
        /// Placed from the client height rather than the client's Top: a 400 px high client gives
        /// Top 350 and Height 50 across the full width.
        /// </summary>
        internal System.Drawing.Rectangle BottomPanelRectangle {
            get {
                System.Drawing.Rectangle result = System.Drawing.Rectangle.Empty;
                if ((this.PWizard != null)) {
                    System.Drawing.Rectangle rect = this.PWizard.ClientRectangle;
                    result = new System.Drawing.Rectangle(rect.Left, (rect.Height - this.PBottomPanelHeight), rect.Width, this.PBottomPanelHeight);
                }
                return result;
            }
        }

        /// <summary>
        /// Null gives Rectangle.Empty. Anything not a WizardSpecialPage goes through an "as
        /// WizardPage" cast, so a page of neither type arrives as null and also gets
        /// Rectangle.Empty.
        /// </summary>
        public System.Drawing.Rectangle GetWizardPageBounds(WizardBasePage page)
        {
            if (page != null)
            {
                if (page is WizardSpecialPage)
                    return this.GetSpecialPageBounds(page as WizardSpecialPage);
                else return this.GetInnerPageBounds(page as WizardPage);
            }
            else return System.Drawing.Rectangle.Empty;
        }

        /// <summary>
        /// Bounds start at the client's top-left and leave out both panel heights plus 20 px: a 400
        /// px client with defaults gives 400 - (60 + 50 + 20) = 270.
        /// </summary>
        private System.Drawing.Rectangle GetSpecialPageBounds(WizardSpecialPage page)
        {
            System.Drawing.Rectangle result = System.Drawing.Rectangle.Empty;
            if ((page != null))
            {
                if ((this.PWizard != null))
                {
                    System.Drawing.Rectangle rect = this.PWizard.ClientRectangle;
                    result = new System.Drawing.Rectangle(rect.Left, rect.Top, rect.Width, (rect.Height - (this.PTopPanelHeight + this.PBottomPanelHeight + 20)));
                }
            }
            return result;
        }

        /// <summary>
        /// Uses the same arithmetic as GetSpecialPageBounds, so both page kinds get identical
        /// bounds; a null page yields Rectangle.Empty.
        /// </summary>
        private System.Drawing.Rectangle GetInnerPageBounds(WizardPage page)
        {
            System.Drawing.Rectangle result = System.Drawing.Rectangle.Empty;
            if ((page != null))
            {
                if ((this.PWizard != null))
                {
                    System.Drawing.Rectangle rect = this.PWizard.ClientRectangle;
                    result = new System.Drawing.Rectangle(rect.Left, rect.Top, rect.Width, (rect.Height - (this.PTopPanelHeight + this.PBottomPanelHeight + 20)));
                }
            }
            return result;
        }

        /// <summary>
        /// Lays the buttons out right to left along the bottom panel. For a 500x400 client the
        /// panel is (0, 350, 500, 50), so buttonTop = 350 + (50 - 23) / 2 = 363 and Cancel sits at
        /// X 410. Each 85 px step then puts Next at 325 and Back at 240, leaving 10 px between 75
        /// px buttons.
        /// </summary>
        public void SetBoundsDefaultButtons()
        {
            System.Drawing.Rectangle bottomPanel;
            int buttonTop;
            int buttonLeft;
            System.Drawing.Rectangle btnBounds;
            if (this.PWizard != null)
            {
                bottomPanel = this.BottomPanelRectangle;
                buttonTop = bottomPanel.Top + ((bottomPanel.Height - DEF_BUTTON_HEIGHT) / 2);
                buttonLeft = (bottomPanel.Right - 90);
                btnBounds = new System.Drawing.Rectangle(buttonLeft, buttonTop, DEF_BUTTON_WIDTH, DEF_BUTTON_HEIGHT);
                // A button is moved only when it is a WizardButton; otherwise it keeps its bounds,
                // but the offset still advances so the remaining buttons keep their slots.
                if (this.PWizard.CancelButton as WizardButton != null) (this.PWizard.CancelButton as WizardButton).Bounds = btnBounds;
                btnBounds.Offset(-85, 0);
                if (this.PWizard.NextButton as WizardButton != null) (this.PWizard.NextButton as WizardButton).Bounds = btnBounds;
                btnBounds.Offset(-85, 0);
                if (this.PWizard.BackButton as WizardButton != null) (this.PWizard.BackButton as WizardButton).Bounds = btnBounds;
            }
        }

        /// <summary>
        /// Paints the wizard surface: the bottom panel in black, the center in the system control
        /// colour when no page is active, and in design mode the Back and Next labels, blue when
        /// enabled and gray otherwise.
        /// </summary>
        internal void DrawWizardBackground(PaintEventArgs e)
        {
            Graphics gfx;
            System.Drawing.Rectangle rectTopPanel;
            System.Drawing.Rectangle rectLeftPanel;
            System.Drawing.Rectangle rectCenterPanel;
            System.Drawing.Rectangle rectBottomPanel;
            
            Pen dkGrayPen, wPen;
            LinearGradientBrush brush;
            System.Drawing.Brush lBrush;
            Font txtFont;
            if (this.PWizard != null)
            {
                gfx = e.Graphics;
                rectTopPanel = this.TopPanelRectangle;
                rectLeftPanel = this.LeftPanelRectangle;
                rectCenterPanel = this.CenterPanelRectangle;
                rectBottomPanel = this.BottomPanelRectangle;
                dkGrayPen = System.Drawing.Pens.Gray;
                wPen = System.Drawing.Pens.White;
                if (this.PWizard.ActivePage != null)
                {
                    if (this.PWizard.ActivePage is WizardSpecialPage)
                    {
                        // The gradient brush is built only for a non-empty center, because
                        // LinearGradientBrush throws on a rectangle with zero width or height.
                        if (((rectCenterPanel.Width > 0) && (rectCenterPanel.Height > 0)))
                        {
                            brush = new LinearGradientBrush(rectCenterPanel, System.Drawing.Color.Gray, System.Drawing.Color.Black, 90.0F);
                            try
                            {
                            }
                            finally
                            {
                                if ((brush != null)) brush.Dispose();
                            }
                        }
                    }
                    else if (this.PWizard.ActivePage is WizardPage)
                    {
                        if (rectCenterPanel.Width > 0 && rectCenterPanel.Height > 0)
                        {
                            brush = new LinearGradientBrush(rectCenterPanel, System.Drawing.Color.Gray, System.Drawing.Color.Black, 90.0F);
                            try
                            {
                            }
                            finally
                            {
                                if ((brush != null)) brush.Dispose();
                            }
                        }
                    }
                }
                else
                {
                    // With no active page the center falls back to the system control colour.
                    gfx.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.SystemColors.Control), rectCenterPanel);
                }
                // The bottom panel is filled whatever page is active, or when none is.
                gfx.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.Black), rectBottomPanel);
                
                // Labels appear only at design time, drawn underlined in 8 pt Arial into the boxes
                // computed from the bottom panel.
                if ((this.PWizard.DesignMode))
                {
                    lBrush = this.PWizard.BackLabelEnabled ? System.Drawing.Brushes.Blue : System.Drawing.Brushes.Gray;
                    txtFont = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Underline);
                    gfx.DrawString(DEF_LABEL_BACK_TEXT, txtFont, lBrush, this.BackRectangle);
                    lBrush = this.PWizard.NextLabelEnabled ? System.Drawing.Brushes.Blue : System.Drawing.Brushes.Gray;
                    gfx.DrawString(DEF_LABEL_NEXT_TEXT, txtFont, lBrush, this.NextRectangle);
                }
            }
        }

        /// <summary>
        /// Fills the page's own client area, in page coordinates, with a vertical gradient from
        /// gray at the top to black at the bottom; both page branches paint the same gradient. A
        /// null page or wizard draws nothing.
        /// </summary>
        internal void DrawPageBackground(PaintEventArgs e, WizardBasePage page)
        {
            Graphics gfx;
            System.Drawing.Rectangle rect;
            LinearGradientBrush brush;
            if (this.PWizard != null)
            {
                gfx = e.Graphics;
                if (page != null)
                {
                    rect = page.ClientRectangle;
                    if (page is WizardSpecialPage)
                    {
                        // Skipped for a zero-sized page, since the gradient brush cannot be built
                        // from an empty rectangle.
                        if (rect.Width > 0 && rect.Height > 0)
                        {
                            brush = new LinearGradientBrush(rect, System.Drawing.Color.Gray, System.Drawing.Color.Black, 90.0F);
                            try
                            {
                                e.Graphics.FillRectangle(brush, rect);
                            }
                            finally
                            {
                                if ((brush != null)) brush.Dispose();
                            }
                        }
                    }
                    else
                    {
                        if (rect.Width > 0 && rect.Height > 0)
                        {
                            brush = new LinearGradientBrush(rect, System.Drawing.Color.Gray, System.Drawing.Color.Black, 90.0F);
                            try
                            {
                                e.Graphics.FillRectangle(brush, rect);
                            }
                            finally
                            {
                                if ((brush != null)) brush.Dispose();
                            }
                        }
                    }
                }
            }
        }
    }
}
