// Stands in for the DockPanelSuite theme packages (ThemeVS2005 and others), which are not to be
// had here. DockPanelSuite 3.x draws nothing by itself: a DockPanel needs a theme that gives the
// tab strips, captions, splitters and drag indicators. This is the smallest such theme: it draws
// plain tabs and captions in the colours of a DockPanelSkin (the skin that the studio's designer
// code builds, DockPanelSuite 2.x style).
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking
{
	/// <summary>
	/// A plain theme that draws with the colours and fonts of the given skin.
	/// </summary>
	public class DockPanelSkinTheme : ThemeBase
	{
		public DockPanelSkinTheme() : this(new DockPanelSkin())
		{
		}

		public DockPanelSkinTheme(DockPanelSkin skin)
		{
			Skin = skin;
			Extender.DockPaneStripFactory = new Factory();
			Extender.DockPaneCaptionFactory = new Factory();
			Extender.AutoHideStripFactory = new Factory();
			Extender.AutoHideWindowFactory = new Factory();
			Extender.DockPaneSplitterControlFactory = new Factory();
			Extender.WindowSplitterControlFactory = new Factory();
			Extender.DockWindowFactory = new Factory();
			Extender.DockOutlineFactory = new Factory();
			Extender.DockIndicatorFactory = new Factory();
			Extender.PaneIndicatorFactory = new Factory();
			Extender.PanelIndicatorFactory = new Factory();
		}

		private class Factory : DockPanelExtender.IDockPaneStripFactory, DockPanelExtender.IDockPaneCaptionFactory,
			DockPanelExtender.IAutoHideStripFactory, DockPanelExtender.IAutoHideWindowFactory,
			DockPanelExtender.IDockPaneSplitterControlFactory, DockPanelExtender.IWindowSplitterControlFactory,
			DockPanelExtender.IDockWindowFactory, DockPanelExtender.IDockOutlineFactory,
			DockPanelExtender.IDockIndicatorFactory, DockPanelExtender.IPaneIndicatorFactory,
			DockPanelExtender.IPanelIndicatorFactory
		{
			public DockPaneStripBase CreateDockPaneStrip(DockPane pane) { return new PaneStrip(pane); }
			public DockPaneCaptionBase CreateDockPaneCaption(DockPane pane) { return new PaneCaption(pane); }
			public AutoHideStripBase CreateAutoHideStrip(DockPanel panel) { return new AutoHideStrip(panel); }
			public DockPanel.AutoHideWindowControl CreateAutoHideWindow(DockPanel panel) { return new AutoHideWindow(panel); }
			public DockPane.SplitterControlBase CreateSplitterControl(DockPane pane) { return new PaneSplitter(pane); }
			public SplitterBase CreateSplitterControl(ISplitterHost host) { return new WindowSplitter(host); }
			public DockWindow CreateDockWindow(DockPanel dockPanel, DockState dockState) { return new PlainDockWindow(dockPanel, dockState); }
			public DockOutlineBase CreateDockOutline() { return new Outline(); }
			public DockPanel.DockDragHandler.DockIndicator CreateDockIndicator(DockPanel.DockDragHandler handler) { return new DockPanel.DockDragHandler.DockIndicator(handler); }
			public DockPanel.IPaneIndicator CreatePaneIndicator(ThemeBase theme) { return new PaneIndicator(); }
			public DockPanel.IPanelIndicator CreatePanelIndicator(DockStyle style, ThemeBase theme) { return new PanelIndicator(style); }
		}

		private static DockPanelSkin SkinOf(DockPanel panel)
		{
			return panel.Theme.Skin ?? new DockPanelSkin();
		}

		private static void FillTab(Graphics g, Rectangle bounds, TabGradient gradient)
		{
			if ((bounds.Width <= 0) || (bounds.Height <= 0))
			{
				return;
			}
			using (Brush brush = new LinearGradientBrush(bounds, gradient.StartColor, gradient.EndColor, gradient.LinearGradientMode))
			{
				g.FillRectangle(brush, bounds);
			}
		}

		/// <summary>
		/// The tabs of a pane: on top for documents, at the bottom for tool windows with more than
		/// one content.
		/// </summary>
		private class PaneStrip : DockPaneStripBase
		{
			public PaneStrip(DockPane pane) : base(pane)
			{
				SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
			}

			private DockPaneStripSkin StripSkin
			{
				get { return SkinOf(DockPane.DockPanel).DockPaneStripSkin; }
			}

			private bool IsDocument
			{
				get { return Appearance == DockPane.AppearanceStyle.Document; }
			}

			protected override int MeasureHeight()
			{
				if (!IsDocument && (Tabs.Count <= 1))
				{
					return 0;
				}
				return StripSkin.TextFont.Height + 8;
			}

			protected override void OnRefreshChanges() { Invalidate(); }

			/// <summary>
			/// Only repaints: the VS2005 document strip of DockPanelSuite scrolls its tabs so that
			/// the given content's tab comes into view. This stub keeps no scroll offset, since
			/// GetTabBounds always lays tabs out from x = 2, so tabs past the strip's right edge
			/// stay cut off.
			/// </summary>
			protected override void EnsureTabVisible(IDockContent content)
			{
				Invalidate();
			}

			protected override Rectangle GetTabBounds(Tab tab)
			{
				int x = 2;
				using (Graphics g = CreateGraphics())
				{
					foreach (Tab current in Tabs)
					{
						int width = TextRenderer.MeasureText(g, current.Content.DockHandler.TabText ?? string.Empty, StripSkin.TextFont).Width + 12;
						if (current == tab)
						{
							return new Rectangle(x, IsDocument ? 2 : 0, width, Height - 2);
						}
						x += width;
					}
				}
				return Rectangle.Empty;
			}

			public override GraphicsPath GetOutline(int index)
			{
				GraphicsPath path = new GraphicsPath();
				Rectangle bounds = (index >= 0) && (index < Tabs.Count) ? GetTabBounds(Tabs[index]) : ClientRectangle;
				path.AddRectangle(RectangleToScreen(bounds));
				path.AddRectangle(DockPane.RectangleToScreen(DockPane.ClientRectangle));
				return path;
			}

			protected override int HitTest(Point point)
			{
				for (int i = 0; i < Tabs.Count; i++)
				{
					if (GetTabBounds(Tabs[i]).Contains(point))
					{
						return i;
					}
				}
				return -1;
			}

			/// <summary>
			/// Draws only tabs and their text. The DockPanelSuite document strips also draw a close
			/// button and a window-list button, so neither is there to click in this stub.
			/// </summary>
			protected override void OnPaint(PaintEventArgs e)
			{
				DockPaneStripSkin skin = StripSkin;
				bool active = DockPane.IsActivated;
				DockPanelGradient strip = IsDocument ? skin.DocumentGradient.DockStripGradient : skin.ToolWindowGradient.DockStripGradient;
				using (Brush brush = new SolidBrush(strip.StartColor))
				{
					e.Graphics.FillRectangle(brush, ClientRectangle);
				}
				foreach (Tab tab in Tabs)
				{
					Rectangle bounds = GetTabBounds(tab);
					bool selected = (tab.Content == DockPane.ActiveContent);
					TabGradient gradient;
					if (IsDocument)
					{
						gradient = selected ? skin.DocumentGradient.ActiveTabGradient : skin.DocumentGradient.InactiveTabGradient;
					}
					else
					{
						gradient = selected ? skin.ToolWindowGradient.ActiveTabGradient : skin.ToolWindowGradient.InactiveTabGradient;
					}
					FillTab(e.Graphics, bounds, gradient);
					e.Graphics.DrawRectangle(SystemPens.ControlDark, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
					Font font = (selected && active) ? new Font(skin.TextFont, FontStyle.Bold) : skin.TextFont;
					TextRenderer.DrawText(e.Graphics, tab.Content.DockHandler.TabText, font, bounds, gradient.TextColor,
						TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
					if (font != skin.TextFont)
					{
						font.Dispose();
					}
				}
			}

			protected override void OnMouseUp(MouseEventArgs e)
			{
				base.OnMouseUp(e);
				Invalidate();
			}
		}

		/// <summary>
		/// The caption bar of a tool window pane, showing its active content's text.
		/// </summary>
		private class PaneCaption : DockPaneCaptionBase
		{
			public PaneCaption(DockPane pane) : base(pane)
			{
				SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
			}

			protected override int MeasureHeight()
			{
				return SkinOf(DockPane.DockPanel).DockPaneStripSkin.TextFont.Height + 6;
			}

			/// <summary>
			/// Fills the bar and writes the active content's text, nothing more. The DockPanelSuite
			/// theme captions also draw close, auto-hide and options buttons, so in this stub a
			/// tool window can't be closed or pinned from its caption.
			/// </summary>
			protected override void OnPaint(PaintEventArgs e)
			{
				DockPaneStripToolWindowGradient skin = SkinOf(DockPane.DockPanel).DockPaneStripSkin.ToolWindowGradient;
				TabGradient gradient = DockPane.IsActivated ? skin.ActiveCaptionGradient : skin.InactiveCaptionGradient;
				FillTab(e.Graphics, ClientRectangle, gradient);
				string text = (DockPane.ActiveContent != null) ? DockPane.ActiveContent.DockHandler.TabText : string.Empty;
				Rectangle bounds = new Rectangle(4, 0, Width - 8, Height);
				TextRenderer.DrawText(e.Graphics, text, SkinOf(DockPane.DockPanel).DockPaneStripSkin.TextFont, bounds, gradient.TextColor,
					TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
			}

			protected override void OnRefreshChanges()
			{
				Invalidate();
			}
		}

		/// <summary>
		/// The tabs of auto-hidden contents along the edges of the dock panel.
		/// </summary>
		private class AutoHideStrip : AutoHideStripBase
		{
			public AutoHideStrip(DockPanel panel) : base(panel)
			{
				SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
			}

			private Font TextFont
			{
				get { return SkinOf(DockPanel).AutoHideStripSkin.TextFont; }
			}

			protected override int MeasureHeight()
			{
				return TextFont.Height + 6;
			}

			private Rectangle StripBounds(DockState state)
			{
				int height = MeasureHeight();
				Rectangle client = ClientRectangle;
				switch (state)
				{
					case DockState.DockLeftAutoHide: return new Rectangle(0, height, height, client.Height - 2 * height);
					case DockState.DockRightAutoHide: return new Rectangle(client.Width - height, height, height, client.Height - 2 * height);
					case DockState.DockTopAutoHide: return new Rectangle(height, 0, client.Width - 2 * height, height);
					default: return new Rectangle(height, client.Height - height, client.Width - 2 * height, height);
				}
			}

			protected override Rectangle GetTabBounds(Tab tab)
			{
				foreach (DockState state in new DockState[] { DockState.DockLeftAutoHide, DockState.DockRightAutoHide,
					DockState.DockTopAutoHide, DockState.DockBottomAutoHide })
				{
					Rectangle strip = StripBounds(state);
					bool vertical = (state == DockState.DockLeftAutoHide) || (state == DockState.DockRightAutoHide);
					int offset = 0;
					foreach (Pane pane in GetPanes(state))
					{
						foreach (Tab current in pane.AutoHideTabs)
						{
							int length = TextRenderer.MeasureText(current.Content.DockHandler.TabText ?? string.Empty, TextFont).Width + 12;
							if (current == tab)
							{
								return vertical ? new Rectangle(strip.X, strip.Y + offset, strip.Width, length)
									: new Rectangle(strip.X + offset, strip.Y, length, strip.Height);
							}
							offset += length;
						}
					}
				}
				return Rectangle.Empty;
			}

			private System.Collections.Generic.IEnumerable<Tab> AllTabs()
			{
				foreach (DockState state in new DockState[] { DockState.DockLeftAutoHide, DockState.DockRightAutoHide,
					DockState.DockTopAutoHide, DockState.DockBottomAutoHide })
				{
					foreach (Pane pane in GetPanes(state))
					{
						foreach (Tab tab in pane.AutoHideTabs)
						{
							yield return tab;
						}
					}
				}
			}

			protected override IDockContent HitTest(Point point)
			{
				foreach (Tab tab in AllTabs())
				{
					if (GetTabBounds(tab).Contains(point))
					{
						return tab.Content;
					}
				}
				return null;
			}

			protected override void OnLayout(LayoutEventArgs levent)
			{
				base.OnLayout(levent);
				// The strip spans the whole panel and relies on its Region to show only its edges;
				// where a Region does not clip child windows (Mono), it stays behind the dock
				// windows so that only the edges they leave free show it.
				if ((Parent != null) && (Parent.Controls.GetChildIndex(this) != Parent.Controls.Count - 1))
				{
					SendToBack();
				}
			}

			protected override void OnPaint(PaintEventArgs e)
			{
				AutoHideStripSkin skin = SkinOf(DockPanel).AutoHideStripSkin;
				using (Brush brush = new SolidBrush(skin.DockStripGradient.StartColor))
				{
					e.Graphics.FillRectangle(brush, ClientRectangle);
				}
				foreach (Tab tab in AllTabs())
				{
					Rectangle bounds = GetTabBounds(tab);
					FillTab(e.Graphics, bounds, skin.TabGradient);
					e.Graphics.DrawRectangle(SystemPens.ControlDark, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
					// Text is drawn unrotated on every edge. On the left and right strips a tab is
					// only as wide as the font height plus 6, so its text ends in an ellipsis
					// there; the VS2005 theme turns the text along those strips.
					TextRenderer.DrawText(e.Graphics, tab.Content.DockHandler.TabText, skin.TextFont, bounds, skin.TabGradient.TextColor,
						TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
				}
			}
		}

		private class AutoHideWindow : DockPanel.AutoHideWindowControl
		{
			public AutoHideWindow(DockPanel panel) : base(panel)
			{
			}
		}

		private class PaneSplitter : DockPane.SplitterControlBase
		{
			public PaneSplitter(DockPane pane) : base(pane)
			{
			}
		}

		/// <summary>
		/// The splitter between a dock window and the documents; dragging it resizes the window.
		/// </summary>
		private class WindowSplitter : SplitterBase
		{
			private readonly ISplitterHost m_host;

			public WindowSplitter(ISplitterHost host)
			{
				m_host = host;
			}

			protected override int SplitterSize
			{
				get { return m_host.DockPanel.Theme.Measures.SplitterSize; }
			}

			protected override void StartDrag()
			{
				m_host.DockPanel.BeginDrag(m_host, m_host.DragControl.RectangleToScreen(Bounds));
			}

			protected override void OnPaint(PaintEventArgs e)
			{
				base.OnPaint(e);
				e.Graphics.FillRectangle(SystemBrushes.Control, ClientRectangle);
			}
		}

		private class PlainDockWindow : DockWindow
		{
			public PlainDockWindow(DockPanel dockPanel, DockState dockState) : base(dockPanel, dockState)
			{
			}
		}

		/// <summary>
		/// Shows where a dragged content would dock: a translucent form over that place.
		/// </summary>
		private class Outline : DockOutlineBase
		{
			private readonly DragForm m_form = new DragForm();

			public Outline()
			{
				m_form.BackColor = SystemColors.ActiveCaption;
				m_form.Opacity = 0.5;
			}

			protected override void OnShow()
			{
				Rectangle bounds;
				if (!FloatWindowBounds.IsEmpty)
				{
					bounds = FloatWindowBounds;
				}
				else if (DockTo != null)
				{
					bounds = DockTo.RectangleToScreen(DockTo.ClientRectangle);
					switch (Dock)
					{
						case DockStyle.Left: bounds.Width /= 2; break;
						case DockStyle.Right: bounds.X += bounds.Width / 2; bounds.Width /= 2; break;
						case DockStyle.Top: bounds.Height /= 2; break;
						case DockStyle.Bottom: bounds.Y += bounds.Height / 2; bounds.Height /= 2; break;
					}
				}
				else
				{
					m_form.Hide();
					return;
				}
				m_form.Bounds = bounds;
				m_form.Show(false);
			}

			protected override void OnClose()
			{
				m_form.Close();
			}
		}

		/// <summary>
		/// The cross over a pane that docks a dragged content to one of its sides or into it.
		/// </summary>
		private class PaneIndicator : Control, DockPanel.IPaneIndicator
		{
			private const int CELL = 24;
			private DockStyle m_status = DockStyle.None;

			public PaneIndicator()
			{
				Size = new Size(3 * CELL, 3 * CELL);
				Region = new Region(DisplayingGraphicsPath);
			}

			private static Rectangle Cell(DockStyle style)
			{
				switch (style)
				{
					case DockStyle.Left: return new Rectangle(0, CELL, CELL, CELL);
					case DockStyle.Right: return new Rectangle(2 * CELL, CELL, CELL, CELL);
					case DockStyle.Top: return new Rectangle(CELL, 0, CELL, CELL);
					case DockStyle.Bottom: return new Rectangle(CELL, 2 * CELL, CELL, CELL);
					default: return new Rectangle(CELL, CELL, CELL, CELL);
				}
			}

			private static readonly DockStyle[] m_styles = { DockStyle.Fill, DockStyle.Left, DockStyle.Right, DockStyle.Top, DockStyle.Bottom };

			public GraphicsPath DisplayingGraphicsPath
			{
				get
				{
					GraphicsPath path = new GraphicsPath();
					foreach (DockStyle style in m_styles)
					{
						path.AddRectangle(Cell(style));
					}
					return path;
				}
			}

			public DockStyle Status
			{
				get { return m_status; }
				set { m_status = value; Invalidate(); }
			}

			public DockStyle HitTest(Point pt)
			{
				if (!Visible)
				{
					return DockStyle.None;
				}
				Point client = PointToClient(pt);
				foreach (DockStyle style in m_styles)
				{
					if (Cell(style).Contains(client))
					{
						return style;
					}
				}
				return DockStyle.None;
			}

			/// <summary>
			/// Draws plain filled squares, highlighting the cell that equals Status, where the
			/// DockPanelSuite themes draw their docking guides from images.
			/// </summary>
			protected override void OnPaint(PaintEventArgs e)
			{
				foreach (DockStyle style in m_styles)
				{
					Rectangle cell = Cell(style);
					e.Graphics.FillRectangle(style == m_status ? SystemBrushes.Highlight : SystemBrushes.Control, cell);
					e.Graphics.DrawRectangle(SystemPens.ControlDarkDark, cell.X, cell.Y, cell.Width - 1, cell.Height - 1);
				}
			}
		}

		/// <summary>
		/// The mark at an edge of the dock panel that docks a dragged content to that edge.
		/// </summary>
		private class PanelIndicator : Control, DockPanel.IPanelIndicator
		{
			private readonly DockStyle m_dock_style;
			private DockStyle m_status = DockStyle.None;

			public PanelIndicator(DockStyle dock_style)
			{
				m_dock_style = dock_style;
				Size = new Size(24, 24);
			}

			public DockStyle Status
			{
				get { return m_status; }
				set { m_status = value; Invalidate(); }
			}

			public DockStyle HitTest(Point pt)
			{
				return (Visible && ClientRectangle.Contains(PointToClient(pt))) ? m_dock_style : DockStyle.None;
			}

			protected override void OnPaint(PaintEventArgs e)
			{
				e.Graphics.FillRectangle(m_status == m_dock_style ? SystemBrushes.Highlight : SystemBrushes.Control, ClientRectangle);
				e.Graphics.DrawRectangle(SystemPens.ControlDarkDark, 0, 0, Width - 1, Height - 1);
			}
		}
	}
}
